using System;
using System.Drawing;
using System.Windows.Forms;
using Valrovio.Framework.Configuration;

namespace Valrovio.VisualFramework.Components
{
    /// <summary>
    /// Asks for the database server and port when none is set.
    /// </summary>
    public class frmConnect : DevExpress.XtraEditors.XtraForm
    {
        private TextBox txtServer;
        private TextBox txtPort;
        private Button cmdOK;

        public string ServerName { get { return txtServer.Text.Trim(); } }
        public string Port { get { return txtPort.Text.Trim(); } }

        public frmConnect(IGlobalConfiguration gl, string Server, string Port)
        {
            Text = "Connect to " + gl["APP.NAME"] + " Server";
            Icon = gl.Value["GUI.FORMICON"] as Icon;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(320, 120);

            Label lblServer = new Label { Text = "Server:", Location = new Point(12, 15), AutoSize = true };
            txtServer = new TextBox { Text = Server, Location = new Point(90, 12), Width = 218 };
            Label lblPort = new Label { Text = "Port:", Location = new Point(12, 45), AutoSize = true };
            txtPort = new TextBox { Text = Port, Location = new Point(90, 42), Width = 80 };
            cmdOK = new Button { Text = "Connect", DialogResult = DialogResult.OK, Location = new Point(152, 82) };
            Button cmdCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(233, 82) };
            Controls.AddRange(new Control[] { lblServer, txtServer, lblPort, txtPort, cmdOK, cmdCancel });
            AcceptButton = cmdOK;
            CancelButton = cmdCancel;

            txtServer.TextChanged += delegate { RefreshOK(); };
            txtPort.TextChanged += delegate { RefreshOK(); };
            RefreshOK();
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
