/*
 * Builds a fixed-size login dialog in code and checks the entered pair by counting matching rows
 * in the [user] table with a parameterised lookup. Clicking Login sets DialogResult from
 * CheckLogin, which closes the modal dialog whatever the outcome. A caller can then read
 * CurrentUser after OK, or call ShowLoginError and show the dialog again after Abort.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using Valrovio.Framework.Configuration;
using Valrovio.Framework.Database;

namespace Valrovio.VisualFramework.Forms
{
    /// <summary>
    /// User name and password dialog. Closes with OK when the pair is found in the users table,
    /// Abort when it is not, and Cancel when the user gives up.
    /// </summary>
    public class frmUserLogin : DevExpress.XtraEditors.XtraForm
    {
        private IGlobalConfiguration gl;
        private TextBox txtUser;
        private TextBox txtPassword;
        /// <summary>
        /// Set only when a check succeeds, so it is null before the first success and is not
        /// cleared by a later failed attempt.
        /// </summary>
        private string m_strCurrentUser;

        public string CurrentUser { get { return m_strCurrentUser; } }

        public frmUserLogin(IGlobalConfiguration globalconfiguration)
        {
            gl = globalconfiguration;
            Text = gl["APP.NAME"] + " Login";
            Icon = gl.Value["GUI.FORMICON"] as Icon;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(300, 120);

            txtUser = new TextBox { Location = new Point(90, 12), Width = 198 };
            txtPassword = new TextBox { Location = new Point(90, 42), Width = 198, UseSystemPasswordChar = true };
            Button cmdOK = new Button { Text = "Login", Location = new Point(132, 82) };
            // Carrying DialogResult.Cancel lets this button, and Escape through CancelButton,
            // close the dialog without any lookup.
            Button cmdCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(213, 82) };
            Controls.AddRange(new Control[] {
                new Label { Text = "User name:", Location = new Point(12, 15), AutoSize = true }, txtUser,
                new Label { Text = "Password:", Location = new Point(12, 45), AutoSize = true }, txtPassword, cmdOK, cmdCancel });
            AcceptButton = cmdOK;
            CancelButton = cmdCancel;
            // Setting DialogResult on a modal form closes it, so a wrong password also ends
            // ShowDialog, with Abort.
            cmdOK.Click += delegate { DialogResult = CheckLogin() ? DialogResult.OK : DialogResult.Abort; };
        }

        private bool CheckLogin()
        {
            // The table name is bracketed because user is a reserved word in SQL Server; both
            // values go in as parameters, untrimmed, exactly as typed.
            int count = DatabaseLookup.DCountWithParameter("[user]", "user_username = @username AND user_password = @password", gl.ConnectionStringValue,
                new SqlParameter("@username", txtUser.Text), new SqlParameter("@password", txtPassword.Text));
            if (count > 0)
                m_strCurrentUser = txtUser.Text;
            return count > 0;
        }

        public void ShowLoginError()
        {
            MessageBox.Show(this, "The user name or password is incorrect. Please try again.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            // Only the password is cleared, so the user name stays filled in for the retry.
            txtPassword.Text = "";
        }
    }
}
