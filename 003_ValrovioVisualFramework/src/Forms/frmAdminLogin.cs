/*
 * A fixed-size password dialog built entirely in its constructor. Pressing Login, or Enter, reads
 * the stored password from the database on every click and sets DialogResult. That closes the form
 * when it is shown modally, and the caller reads the result to decide access.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Valrovio.Framework.Configuration;

namespace Valrovio.VisualFramework.Forms
{
    /// <summary>
    /// Asks for the administrator password kept in DBAppSettings "adminpassword". Closes with OK
    /// when it matches (or none is set), Abort when it does not, and Cancel when the user gives up.
    /// </summary>
    public class frmAdminLogin : DevExpress.XtraEditors.XtraForm
    {
        private IGlobalConfiguration gl;
        private TextBox txtPassword;

        public frmAdminLogin(IGlobalConfiguration globalconfiguration)
        {
            gl = globalconfiguration;
            Text = "Administrator Login";
            Icon = gl.Value["GUI.FORMICON"] as Icon;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(300, 90);

            txtPassword = new TextBox { Name = "txtPassword", Location = new Point(90, 12), Width = 198, UseSystemPasswordChar = true };
            Button cmdOK = new Button { Name = "cmdOK", Text = "Login", Location = new Point(132, 52) };
            Button cmdCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(213, 52) };
            Controls.AddRange(new Control[] {
                new Label { Text = "Password:", Location = new Point(12, 15), AutoSize = true }, txtPassword, cmdOK, cmdCancel });
            // Enter clicks Login and Escape clicks Cancel, whose own DialogResult closes the form
            // without running the check.
            AcceptButton = cmdOK;
            CancelButton = cmdCancel;
            cmdOK.Click += delegate
            {
                string adminpassword = new DBAppSettings(gl.ConnectionStringValue).GetSetting("adminpassword", null);
                // A null setting means no password is stored, so anyone gets OK. Otherwise the
                // text must equal the stored value exactly, which means an empty stored value is
                // matched only by an empty box.
                DialogResult = (adminpassword == null || txtPassword.Text == adminpassword) ? DialogResult.OK : DialogResult.Abort;
            };
        }
    }
}
