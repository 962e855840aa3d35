/*
 * Modal dialog that collects a user name, a masked password, a database name and a SYSDBA flag.
 * The input controls and OraHome are public so the caller can read them after OK, and Enter or
 * Escape close the dialog through the accept and cancel buttons.
 */
using System.Drawing;
using System.Windows.Forms;
using Devart.Data.Oracle;

namespace BelviRo
{
    /// <summary>
    /// Asks for the user name, password and database (TNS name) to connect to, and whether to
    /// connect as SYSDBA. The main form fills it in from the connection history before showing.
    /// </summary>
    public class ConnectDialog : Form
    {
        public TextBox edtUsername;
        public TextBox edtPassword;
        public TextBox edtTNS;
        public CheckBox cbxAsSysDba;
        /// <summary> Oracle client home to connect through; null means the default home. </summary>
        public OracleHome OraHome;

        private Button btnOK;
        private Button btnCancel;

        public ConnectDialog()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            Label lblUsername = new Label();
            Label lblPassword = new Label();
            Label lblTNS = new Label();
            edtUsername = new TextBox();
            edtPassword = new TextBox();
            edtTNS = new TextBox();
            cbxAsSysDba = new CheckBox();
            btnOK = new Button();
            btnCancel = new Button();
            SuspendLayout();

            lblUsername.Text = "&User name:";
            lblUsername.Location = new Point(12, 15);
            lblUsername.Size = new Size(80, 20);
            edtUsername.Name = "edtUsername";
            edtUsername.Location = new Point(95, 12);
            edtUsername.Size = new Size(200, 20);
            edtUsername.TabIndex = 0;

            lblPassword.Text = "&Password:";
            lblPassword.Location = new Point(12, 41);
            lblPassword.Size = new Size(80, 20);
            edtPassword.Name = "edtPassword";
            edtPassword.Location = new Point(95, 38);
            edtPassword.Size = new Size(200, 20);
            edtPassword.UseSystemPasswordChar = true;
            edtPassword.TabIndex = 1;

            lblTNS.Text = "&Database:";
            lblTNS.Location = new Point(12, 67);
            lblTNS.Size = new Size(80, 20);
            edtTNS.Name = "edtTNS";
            edtTNS.Location = new Point(95, 64);
            edtTNS.Size = new Size(200, 20);
            edtTNS.TabIndex = 2;

            cbxAsSysDba.Name = "cbxAsSysDba";
            cbxAsSysDba.Text = "Connect as &SYSDBA";
            cbxAsSysDba.Location = new Point(95, 90);
            cbxAsSysDba.Size = new Size(200, 20);
            cbxAsSysDba.TabIndex = 3;

            btnOK.Name = "btnOK";
            btnOK.Text = "OK";
            btnOK.DialogResult = DialogResult.OK;
            btnOK.Location = new Point(139, 122);
            btnOK.Size = new Size(75, 23);
            btnOK.TabIndex = 4;

            btnCancel.Name = "btnCancel";
            btnCancel.Text = "Cancel";
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(220, 122);
            btnCancel.Size = new Size(75, 23);
            btnCancel.TabIndex = 5;

            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new Size(309, 157);
            Controls.AddRange(new Control[] { lblUsername, edtUsername, lblPassword, edtPassword, lblTNS, edtTNS, cbxAsSysDba, btnOK, btnCancel });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "ConnectDialog";
            Text = "Connect to database";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
