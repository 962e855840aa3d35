/*
 * Small fixed-size dialog showing the product name, assembly version and licence state. The
 * version is set once in the constructor. The product name and licence text are read from
 * program-wide state in OnShown.
 */
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace BelviRo
{
    /// <summary> Product name, version and licence state, opened from the Service menu. </summary>
    internal class AboutBox : Form
    {
        private Label lblProduct;
        private Label lblVersion;
        private Label lblLicense;
        private Button btnOK;

        public AboutBox()
        {
            InitializeComponent();
            lblVersion.Text = "Version " + AssemblyVersion;
        }

        /// <summary> Version of the program's assembly, e.g. "2.5.0.0". </summary>
        public string AssemblyVersion
        {
            get { return Assembly.GetExecutingAssembly().GetName().Version.ToString(); }
        }

        protected override void OnShown(System.EventArgs e)
        {
            base.OnShown(e);
            // Falls back to the fixed name when no main form exists.
            lblProduct.Text = Global.MainForm != null ? Global.MainForm.Text : "BelviRo";
            lblLicense.Text = Global.License != null
                ? "Licensed to " + Global.LicenseCompany
                : "Evaluation copy";
            // Any extra licence state message goes on its own line under the licence text.
            if (!string.IsNullOrEmpty(Properties.Settings.Default.LicenseStateMsg))
                lblLicense.Text += "\n" + Properties.Settings.Default.LicenseStateMsg;
        }

        private void InitializeComponent()
        {
            lblProduct = new Label();
            lblVersion = new Label();
            lblLicense = new Label();
            btnOK = new Button();
            SuspendLayout();

            lblProduct.Font = new Font(Font.FontFamily, 12F, FontStyle.Bold);
            lblProduct.Location = new Point(12, 12);
            lblProduct.Size = new Size(296, 44);
            lblProduct.Text = "BelviRo";

            lblVersion.Location = new Point(12, 62);
            lblVersion.Size = new Size(296, 20);

            lblLicense.Location = new Point(12, 86);
            lblLicense.Size = new Size(296, 48);

            btnOK.Text = "OK";
            btnOK.DialogResult = DialogResult.OK;
            btnOK.Location = new Point(233, 142);
            btnOK.Size = new Size(75, 23);

            AcceptButton = btnOK;
            CancelButton = btnOK;
            ClientSize = new Size(320, 177);
            Controls.AddRange(new Control[] { lblProduct, lblVersion, lblLicense, btnOK });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "AboutBox";
            Text = "About BelviRo";
            ResumeLayout(false);
        }
    }
}
