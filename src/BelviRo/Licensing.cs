namespace BelviRo {
    #region Using directives

    using System;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using System.Xml;

    using Infralution.Licensing;

    #endregion

    /// <summary>
    /// The program's licence: the installed key is checked at start, a new one can be registered,
    /// and a revoked one is removed. Without a licence the program runs its evaluation, whose days
    /// and starts are counted in the persistent storage file. A licence's product info reads
    /// "edition;company;code", the edition named as in BelviRoEditions.
    /// </summary>
    internal static class Licensing {

        // The product's validation key (its RSA public key) is not part of these sources, so no
        // key's signature verifies and every key is refused.
        private const string ValidationParameters = null;

        private static EncryptedLicenseProvider provider;


        internal static void InitializeLicensing() {
            Trace.WriteLineIf(Global.trcTracking.TraceInfo, "Licensing.InitializeLicensing: started");

            provider = new EncryptedLicenseProvider(ValidationParameters,
                Path.Combine(Path.GetDirectoryName(Global.PersistentStorageFileName), "BelviRo.lic"),
                TextEncoding.Base32);

            string error;
            Global.License = provider.GetLicense(out error);
            if (error != null)
                Trace.WriteLineIf(Global.trcTracking.TraceWarning, "Licensing.InitializeLicensing: stored licence refused: " + error);

            CountUse();
            ApplyLicense();

            Trace.WriteLineIf(Global.trcTracking.TraceInfo, "Licensing.InitializeLicensing: finished, "
                + Global.LicenseType + ", day " + Global.licenseMonitor.DaysInUse + ", start " + Global.licenseMonitor.UsageCount);
        }


        /// <summary>
        /// Asks for a licence key and keeps it only when it is valid.
        /// </summary>
        internal static void licenseRegister() {
            string key = AskLicenseKey();
            if (key == null)
                return;

            string error;
            EncryptedLicense license = provider.ValidateLicenseKey(key, out error);
            if (license == null) {
                Trace.WriteLineIf(Global.trcTracking.TraceWarning, "Licensing.licenseRegister: key refused: " + error);
                MessageBox.Show(Global.MainForm, error, LicenseResources.InvalidKeyTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            error = provider.InstallLicense(license);
            if (error != null) {
                MessageBox.Show(Global.MainForm, error, LicenseResources.WriteErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // A state the server gave for an earlier licence does not apply to this one.
            SnLResponse.ClearLicenseState();
            Global.License = license;
            ApplyLicense();
            Global.MainForm.stiService_OnServerRsponse();
        }


        /// <summary>
        /// Removes the installed licence without asking; the program goes back to its evaluation.
        /// Called from the tracking thread.
        /// </summary>
        internal static void SilentlyRemoveLicense() {
            string error = provider.UninstallLicense();
            if (error != null)
                Trace.WriteLineIf(Global.trcTracking.TraceError, "Licensing.SilentlyRemoveLicense: " + error);

            // The revoked state is cleared with the licence, so that it does not remove the next one.
            SnLResponse.ClearLicenseState();
            Global.License = null;
            ApplyLicense();
            Global.MainForm.stiService_OnServerRsponse();
        }


        /// <summary>
        /// Sets the licence and edition fields from Global.License and shows them in the main
        /// window's title and licence menu item.
        /// </summary>
        private static void ApplyLicense() {
            EncryptedLicense license = Global.License;
            BelviRoEditions edition = BelviRoEditions.Professional;

            if (license == null) {
                Global.LicenseType = LicenseTypes.Evaluation;
                Global.LicenseCompany = string.Empty;
                Global.LicenseCode = string.Empty;
            } else {
                string[] info = (license.ProductInfo ?? string.Empty).Split(';');
                if (!Enum.TryParse(info[0], true, out edition))
                    edition = BelviRoEditions.Professional;
                Global.LicenseType = LicenseTypes.Licensed;
                Global.LicenseCompany = info.Length > 1 ? info[1] : string.Empty;
                Global.LicenseCode = info.Length > 2 ? info[2] : string.Empty;
            }

            Global.BelviRoEdition = edition;
            Global.LiteEdition = edition == BelviRoEditions.Lite;
            Global.ProfPlusEdition = edition != BelviRoEditions.Lite;
            Global.EnterpriseEdition = edition == BelviRoEditions.Enterprise;

            string title = "BelviRo " + (edition == BelviRoEditions.ProfessionalPlus ? "Professional Plus" : edition.ToString());
            if (license == null)
                Global.MainForm.SetVars(title + " - evaluation, day " + Global.licenseMonitor.DaysInUse
                    + (Global.licenseMonitor.Invalid ? " (evaluation data invalid)" : string.Empty), "Register");
            else
                Global.MainForm.SetVars(title + " - licensed to " + Global.LicenseCompany, LicenseResources.LicenseInstalledTxt);
        }


        /// <summary>
        /// Counts this start in the storage file: first and last use, days in use and starts. A
        /// last use later than now (the clock was set back) makes the evaluation data invalid.
        /// </summary>
        private static void CountUse() {
            LicenseMonitor monitor = Global.licenseMonitor;
            DateTime now = DateTime.UtcNow;
            bool counted = false;

            try {
                using (FileStream storage = new FileStream(Global.PersistentStorageFileName,
                    FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None)) {

                    XmlDocument doc = new XmlDocument();
                    doc.XmlResolver = null;
                    try {
                        doc.Load(storage);
                    } catch (XmlException) {
                        // an empty or damaged file starts afresh, as the tracking client does
                    }
                    XmlElement root = (XmlElement)(doc.SelectSingleNode("BelviRo") ?? doc.AppendChild(doc.CreateElement("BelviRo")));
                    XmlElement elm = Global.MergeNode(root, "Evaluation");

                    monitor.FirstUseDate = Global.GetNodeDTM(elm, "FirstUseDate");
                    monitor.LastUseDate = Global.GetNodeDTM(elm, "LastUseDate");
                    monitor.UsageCount = (int)Global.GetNodeDecimal(elm, "UsageCount", 0);

                    if (monitor.FirstUseDate == DateTime.MinValue) {
                        monitor.FirstUseDate = now;
                        monitor.UsageCount = 0;
                    }
                    monitor.Invalid = monitor.LastUseDate > now || monitor.FirstUseDate > now;
                    monitor.LastUseDate = now;
                    monitor.UsageCount++;
                    counted = true;

                    Global.MergeNode(elm, "FirstUseDate", monitor.FirstUseDate);
                    Global.MergeNode(elm, "LastUseDate", monitor.LastUseDate);
                    Global.MergeNode(elm, "UsageCount", monitor.UsageCount.ToString());

                    storage.Seek(0, SeekOrigin.Begin);
                    XmlTextWriter xtw = new XmlTextWriter(storage, System.Text.Encoding.UTF8);
                    doc.WriteTo(xtw);
                    xtw.Flush();
                    storage.SetLength(storage.Position);
                }
            } catch (Exception exc) {
                // Another instance holding the file: this start is counted in memory only.
                Trace.WriteLineIf(Global.trcTracking.TraceWarning, "Licensing.CountUse: " + exc.Message);
                if (!counted) {
                    if (monitor.FirstUseDate == DateTime.MinValue)
                        monitor.FirstUseDate = now;
                    monitor.LastUseDate = now;
                    monitor.UsageCount++;
                }
            }

            monitor.DaysInUse = (int)(now.Date - monitor.FirstUseDate.Date).TotalDays + 1;
        }


        /// <summary>
        /// The licence key typed in the registration dialog, or null when cancelled.
        /// </summary>
        private static string AskLicenseKey() {
            using (Form dlg = new Form()) {
                Label lblState = new Label();
                TextBox edtKey = new TextBox();
                Button btnOK = new Button();
                Button btnCancel = new Button();

                lblState.Location = new Point(12, 12);
                lblState.Size = new Size(376, 36);
                lblState.Text = Global.License == null
                    ? LicenseResources.NoLicenseInstalledTxt
                    : LicenseResources.LicenseInstalledTxt + Environment.NewLine
                      + Global.BelviRoEdition + ", " + Global.LicenseCompany + ", serial " + Global.License.SerialNo;

                edtKey.Location = new Point(12, 52);
                edtKey.Size = new Size(376, 20);
                edtKey.Name = "edtKey";

                btnOK.Text = "OK";
                btnOK.DialogResult = DialogResult.OK;
                btnOK.Location = new Point(232, 84);
                btnCancel.Text = "Cancel";
                btnCancel.DialogResult = DialogResult.Cancel;
                btnCancel.Location = new Point(313, 84);

                dlg.Text = "Enter licence key";
                dlg.ClientSize = new Size(400, 119);
                dlg.FormBorderStyle = FormBorderStyle.FixedDialog;
                dlg.StartPosition = FormStartPosition.CenterParent;
                dlg.MinimizeBox = dlg.MaximizeBox = dlg.ShowInTaskbar = false;
                dlg.AcceptButton = btnOK;
                dlg.CancelButton = btnCancel;
                dlg.Controls.AddRange(new Control[] { lblState, edtKey, btnOK, btnCancel });

                if (dlg.ShowDialog(Global.MainForm) != DialogResult.OK || edtKey.Text.Trim().Length == 0)
                    return null;
                return edtKey.Text.Trim();
            }
        }
    }
}
