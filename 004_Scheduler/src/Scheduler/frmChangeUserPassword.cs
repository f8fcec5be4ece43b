/*
 * Shows a three-field dialog that changes one user's password in a single conditional UPDATE. The
 * form checks the confirmation, and the blank rule when AllowBlankPassword is false, before it
 * touches the database. The current password is checked in the UPDATE's own WHERE clause, so a
 * wrong password or an unknown user id simply updates no row. The dialog closes with OK only after
 * a successful change.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Valrovio.Framework.Configuration;

namespace Scheduler
{
    /// <summary>
    /// Changes a user's own password: the current password must match the [user] row, the new one
    /// typed twice (blank only when allowed).
    /// </summary>
    public class frmChangeUserPassword : XtraForm
    {
        /// <summary>
        /// Supplies the connection string; unlike the other forms here, this one reads it from the
        /// configuration passed in, not from Globals.Gl.
        /// </summary>
        readonly IGlobalConfiguration gl;
        readonly bool allowBlankPassword;
        /// <summary>
        /// Only the row with this user_user_id can be changed.
        /// </summary>
        readonly int userId;
        readonly TextBox txtOld = new TextBox { UseSystemPasswordChar = true, Dock = DockStyle.Fill };
        readonly TextBox txtNew = new TextBox { UseSystemPasswordChar = true, Dock = DockStyle.Fill };
        readonly TextBox txtConfirm = new TextBox { UseSystemPasswordChar = true, Dock = DockStyle.Fill };

        public frmChangeUserPassword(IGlobalConfiguration globalconfiguration, bool AllowBlankPassword, int UserID)
        {
            gl = globalconfiguration;
            allowBlankPassword = AllowBlankPassword;
            userId = UserID;
            Text = "Change My Password";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new Size(360, 150);
            var table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, Padding = new Padding(8) };
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 130));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            table.Controls.Add(new Label { Text = "Current password:", AutoSize = true });
            table.Controls.Add(txtOld);
            table.Controls.Add(new Label { Text = "New password:", AutoSize = true });
            table.Controls.Add(txtNew);
            table.Controls.Add(new Label { Text = "Confirm password:", AutoSize = true });
            table.Controls.Add(txtConfirm);
            var ok = new Button { Text = "OK" };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            var buttons = new FlowLayoutPanel { FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            // The empty label fills the first column so that the buttons land under the text
            // boxes.
            table.Controls.Add(new Label());
            table.Controls.Add(buttons);
            Controls.Add(table);
            AcceptButton = ok;
            CancelButton = cancel;
            // OK has no DialogResult of its own, so a failed check leaves the dialog open for
            // another attempt; Cancel closes it through its DialogResult.
            ok.Click += (s, e) => { if (ChangePassword()) { DialogResult = DialogResult.OK; Close(); } };
        }

        bool ChangePassword()
        {
            // A mismatch is reported before the blank check, so a blank new password with a
            // non-blank confirmation gets the mismatch message.
            if (txtNew.Text != txtConfirm.Text)
            {
                XtraMessageBox.Show(this, "The new password and its confirmation do not match.", Text);
                return false;
            }
            if (!allowBlankPassword && txtNew.Text.Length == 0)
            {
                XtraMessageBox.Show(this, "The password cannot be blank. Please type in a password.", Text);
                return false;
            }
            using (SqlConnection cn = new SqlConnection(gl.ConnectionStringValue))
            using (SqlCommand cmd = new SqlCommand("UPDATE [user] SET user_password = @new WHERE user_user_id = @id AND isnull(user_password,'') = @old", cn))
            {
                cmd.Parameters.AddWithValue("@new", txtNew.Text);
                cmd.Parameters.AddWithValue("@id", userId);
                cmd.Parameters.AddWithValue("@old", txtOld.Text);
                cn.Open();
                // Zero rows means either the current password did not match or no user has this
                // id, and both cases get the same message.
                if (cmd.ExecuteNonQuery() == 0)
                {
                    XtraMessageBox.Show(this, "The current password is not correct.", Text);
                    return false;
                }
            }
            XtraMessageBox.Show(this, "Your password has been changed.", Text);
            return true;
        }
    }
}
