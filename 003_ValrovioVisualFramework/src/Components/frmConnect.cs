using System;
using System.Drawing;
using System.Windows.Forms;
using Valrovio.Framework.Configuration;

namespace Valrovio.VisualFramework.Components
{
    /// <summary>
    /// Asks for the database server and port when none is set; for an online account login, also
    /// for the account name and password and whether to save them (AskAccount).
    /// </summary>
    public class frmConnect : DevExpress.XtraEditors.XtraForm
    {
        private TextBox txtServer;
        private TextBox txtPort;
        private Button cmdOK;
        private TextBox txtAccountName = new TextBox { Location = new Point(110, 12), Width = 218, TabIndex = 0 };
        private TextBox txtAccountPassword = new TextBox { Location = new Point(110, 42), Width = 218, UseSystemPasswordChar = true, TabIndex = 1 };
        private CheckBox chkSaveAccountInformation = new CheckBox { Text = "Save account information", Location = new Point(110, 70), AutoSize = true, TabIndex = 2 };

        public string ServerName { get { return txtServer.Text.Trim(); } }
        public string Port { get { return txtPort.Text.Trim(); } }
        public string AccountName { get { return txtAccountName.Text.Trim(); } }
        public string AccountPassword { get { return txtAccountPassword.Text; } }
        public bool SaveAccountInformation { get { return chkSaveAccountInformation.Checked; } }

        public frmConnect(IGlobalConfiguration gl, string Server, string Port)
        {
            Text = "Connect to " + gl["APP.NAME"] + " Server";
            Icon = gl.Value["GUI.FORMICON"] as Icon;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(340, 120);

            Label lblServer = new Label { Text = "Server:", Location = new Point(12, 15), AutoSize = true };
            txtServer = new TextBox { Text = Server, Location = new Point(110, 12), Width = 218 };
            Label lblPort = new Label { Text = "Port:", Location = new Point(12, 45), AutoSize = true };
            txtPort = new TextBox { Text = Port, Location = new Point(110, 42), Width = 80 };
            cmdOK = new Button { Text = "Connect", DialogResult = DialogResult.OK, Location = new Point(172, 82) };
            Button cmdCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(253, 82) };
            Controls.AddRange(new Control[] { lblServer, txtServer, lblPort, txtPort, cmdOK, cmdCancel });
            AcceptButton = cmdOK;
            CancelButton = cmdCancel;

            txtServer.TextChanged += delegate { RefreshOK(); };
            txtPort.TextChanged += delegate { RefreshOK(); };
            RefreshOK();
        }

        /// <summary>
        /// Asks also for the online account, above the server: its name, its password and whether
        /// to save them, filled with these values.
        /// </summary>
        public void AskAccount(string AccountName, string AccountPassword, bool SaveAccountInformation)
        {
            foreach (Control control in Controls)
            {
                control.Top += 100;
                control.TabIndex += 3;
            }
            ClientSize = new Size(ClientSize.Width, ClientSize.Height + 100);
            txtAccountName.Text = AccountName;
            txtAccountPassword.Text = AccountPassword;
            chkSaveAccountInformation.Checked = SaveAccountInformation;
            Label lblAccountName = new Label { Text = "Account name:", Location = new Point(12, 15), AutoSize = true };
            Label lblAccountPassword = new Label { Text = "Password:", Location = new Point(12, 45), AutoSize = true };
            Controls.AddRange(new Control[] { lblAccountName, txtAccountName, lblAccountPassword, txtAccountPassword, chkSaveAccountInformation });
            ActiveControl = txtAccountName;
        }

        /// <summary>
        /// Connect needs a server name; the port is blank (default) or a number.
        /// </summary>
        private void RefreshOK()
        {
            int port;
            cmdOK.Enabled = ServerName.Length > 0 && (Port.Length == 0 || (int.TryParse(Port, out port) && port > 0 && port < 65536));
        }
    }
}
