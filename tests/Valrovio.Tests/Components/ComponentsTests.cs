/*
 * Exercises the visual framework's components against the SQL Server database shared through the
 * "SqlServer" collection: the connection manager, user login, licence registration, the
 * administrator password forms and backup and restore. The tests drive real WinForms dialogs with
 * no user. Answer arms a timer that fills in the next modal dialog once it is visible, while Find
 * and Click reach controls by name or by ribbon caption on forms shown modelessly. Execute runs
 * parameterised SQL on the same connection string the components get, so rows it inserts are the
 * ones they read. Each test first sets or deletes the settings it depends on, such as the
 * administrator password.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using Valrovio.Framework.Configuration;
using Valrovio.Framework.Licensing;
using Valrovio.Tests.Database;
using Valrovio.VisualFramework.Components;
using Valrovio.VisualFramework.Forms;
using Xunit;

namespace Valrovio.Tests.Components
{
    /// <summary>
    /// Tests in one xUnit collection run one at a time and share a single SqlServerFixture, which
    /// xUnit passes to the constructor.
    /// </summary>
    [Collection("SqlServer")]
    public class ComponentsTests
    {
        /// <summary>
        /// Rebuilt for every test because xUnit creates a new instance of the class per test; the
        /// tests take their connection string, port and registration values from it.
        /// </summary>
        private readonly ComponentsConfiguration gl;

        public ComponentsTests(SqlServerFixture sql)
        {
            gl = new ComponentsConfiguration(sql);
        }

        /// <summary>
        /// Answers the next modal dialog of type T once it is shown.
        /// </summary>
        private static void Answer<T>(Action<T> answer) where T : Form
        {
            // A WinForms timer ticks on the message loop of the thread that started it, and the
            // modal loop entered by the call under test pumps that tick, so the answer runs while
            // the dialog blocks the test. The timer must therefore be armed before the call that
            // shows the dialog.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += delegate
            {
                // Only visible forms count, so a form of type T that exists but is hidden or not
                // yet shown is left alone and the next tick checks again.
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (form == null) return;
                // Stopped before answering, so the click that closes the dialog cannot be followed
                // by another tick, and each Answer handles at most one dialog.
                timer.Stop();
                answer(form);
            };
            timer.Start();
        }

        private static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches all descendants; Single throws when no control or more than one control has
            // that name, so a renamed control fails the test here.
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Clicks the button with that caption on the form's ribbon.
        /// </summary>
        private static void Click(Form form, string caption)
        {
            // Ribbon buttons are matched on Text through a recursive walk of the ribbon's child
            // controls. Single throws unless the form has exactly one top-level RibbonControl, and
            // First throws when no button has the caption.
            Button button = Buttons(form.Controls.OfType<RibbonControl>().Single()).First(b => b.Text == caption);
            button.PerformClick();
        }

        /// <summary>
        /// Depth-first: a Button is yielded before its own children are searched, and every level
        /// of nesting is visited.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<Button> Buttons(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                if (child is Button) yield return (Button)child;
                foreach (Button button in Buttons(child)) yield return button;
            }
        }

        /// <summary>
        /// Opens a new connection per call and converts the first column of the first row to int; a
        /// statement with no result set gives null from ExecuteScalar, which Convert.ToInt32 turns
        /// into 0.
        /// </summary>
        private int Execute(string sql, params SqlParameter[] parameters)
        {
            using (SqlConnection conn = new SqlConnection(gl.ConnectionStringValue))
            using (SqlCommand cmd = new SqlCommand(sql, conn))
            {
                cmd.Parameters.AddRange(parameters);
                conn.Open();
                return Convert.ToInt32(cmd.ExecuteScalar());
            }
        }

        [Fact]
        public void ConnectionManagerConnectsToTheServerPortAndFailsOnAnother()
        {
            ConnectionManager connectionManager = new ConnectionManager();
            string result = null;
            connectionManager.ConnectionSucceeded += (s, e) => result = "succeeded";
            connectionManager.ConnectionReestablished += (s, e) => result = "reestablished";
            // The failure's ConnectionResult is kept in the string, so the assertion below also
            // checks why the connection failed.
            connectionManager.ConnectionFailed += (s, e) => result = "failed:" + e.ConnectionResult;
            // The check's result is posted to the thread pool (no message loop here).
            SynchronizationContext context = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(new SynchronizationContext());
            try
            {
                connectionManager.Server = "127.0.0.1";
                connectionManager.Port = gl.Port.ToString();
                // Connecting to the fixture's own port must report success, leave the manager
                // connected and give it the configuration's connection string.
                Assert.Equal("succeeded", Connect(connectionManager, () => result, () => connectionManager.Connect(gl, false)));
                Assert.True(connectionManager.IsConnected);
                Assert.Equal(gl.ConnectionStringValue, connectionManager.ConnectionString);

                // A second connection through ReestablishConnection raises its own event, so
                // result reads "reestablished" rather than "succeeded".
                Assert.Equal("reestablished", Connect(connectionManager, () => result, () => connectionManager.ReestablishConnection(null)));

                // The test expects no server on the port FreePort returns, so the same call now
                // fails with ConnectionFailure.
                connectionManager.Port = ComponentsConfiguration.FreePort().ToString();
                Assert.Equal("failed:ConnectionFailure", Connect(connectionManager, () => result, () => connectionManager.Connect(gl, false)));
                Assert.False(connectionManager.IsConnected);
            }
            finally
            {
                // The previous context is put back so the thread-pool context does not leak into
                // later tests on this thread.
                SynchronizationContext.SetSynchronizationContext(context);
            }
        }

        /// <summary>
        /// Subscribes to ConnectionFinished before starting the connection so a finish raised
        /// during connect is not missed, waits at most 60 s and then returns whatever the success
        /// or failure handler wrote. The handler is removed before the event is disposed.
        /// </summary>
        internal static string Connect(ConnectionManager connectionManager, Func<string> result, Action connect)
        {
            using (ManualResetEvent finished = new ManualResetEvent(false))
            {
                EventHandler done = (s, e) => finished.Set();
                connectionManager.ConnectionFinished += done;
                connect();
                Assert.True(finished.WaitOne(60000), "timed out");
                connectionManager.ConnectionFinished -= done;
                return result();
            }
        }

        [Fact]
        public void UserLoginManagerLogsInWithTheRightPasswordOnly()
        {
            // An administrator password is set here; the end of the test deletes it to follow the
            // other path.
            new DBAppSettings(gl.ConnectionStringValue).SaveSetting("adminpassword", "admin");
            Execute("INSERT INTO [user] (user_username, user_password, user_group_id) VALUES (@u, @p, 1003)", new SqlParameter("@u", "ann"), new SqlParameter("@p", "pw1"));
            // The new user's id, read back for comparison with CurrentUserID.
            int annID = Execute("SELECT user_user_id FROM [user] WHERE user_username = @u", new SqlParameter("@u", "ann"));
            // With LoginAttempts = 1 the loop expects one wrong password to end the Login call as
            // failed.
            UserLoginManager userLoginManager = new UserLoginManager { LoginAttempts = 1, AllowSingleUserModeAsAdministrator = true };
            bool failed = false, changed = false;
            userLoginManager.LoginFailed += (s, e) => failed = true;
            userLoginManager.LoginSucceeded += (s, e) => changed = ((LoginEventArgs)e).HasLoginChanged;
            userLoginManager.Initialize(gl);

            // Round one ("wrong") expects no login and a LoginFailed event, round two ("pw1") a
            // login and none; failed is reset so each round sees only its own event.
            foreach (string password in new[] { "wrong", "pw1" })
            {
                // Armed before Login because Login blocks while the dialog is open.
                Answer<frmUserLogin>(f =>
                {
                    // Relies on the order of the dialog's text boxes: the first is filled with the
                    // user name, the second with the password.
                    TextBox[] boxes = f.Controls.OfType<TextBox>().ToArray();
                    boxes[0].Text = "ann";
                    boxes[1].Text = password;
                    ((Button)f.AcceptButton).PerformClick();
                });
                userLoginManager.Login();
                Assert.Equal(password == "pw1", userLoginManager.IsLoggedIn);
                Assert.Equal(password != "pw1", failed);
                failed = false;
            }
            // changed comes only from the successful "pw1" login.
            Assert.True(changed, "the first login changes the user");
            Assert.Equal(annID, userLoginManager.CurrentUserID);
            Assert.Equal(1003, userLoginManager.CurrentGroupID);
            Assert.False(userLoginManager.IsAdminLoggedIn);

            // With no administrator password the administrator is logged in without a dialog.
            new DBAppSettings(gl.ConnectionStringValue).DeleteSetting("adminpassword");
            userLoginManager.Logout();
            userLoginManager.Login();
            Assert.True(userLoginManager.IsLoggedIn);
            Assert.True(userLoginManager.IsAdminLoggedIn);
        }

        [Fact]
        public void VerifyWithUsersNeedsKeysAndRegistersDevicesUpToTheLicensedCount()
        {
            // Two different 24-byte arrays go into the configuration; the same arrays are given to
            // Registration below to create the device and user licence keys.
            byte[] deviceKey = Enumerable.Range(1, 24).Select(i => (byte)i).ToArray();
            byte[] usersKey = Enumerable.Range(31, 24).Select(i => (byte)i).ToArray();
            gl.Value["REGISTRATION.KEY"] = deviceKey;
            gl.Value["REGISTRATION.USERSKEY"] = usersKey;
            RegistrationManager registrationManager = new RegistrationManager();
            string result = null;
            // Each handler overwrites result, so after each call it names the last of the three
            // events raised.
            registrationManager.InvalidLicense += (s, e) => result = "invalid";
            registrationManager.DeviceSuccessfullyRegistered += (s, e) => result = "registered";
            registrationManager.DeviceFailedToRegister += (s, e) => result = "failed";

            // No key: the License Manager opens; closing it leaves the licence invalid.
            Answer<frmTrialRegistration>(f => ((Button)f.CancelButton).PerformClick());
            registrationManager.VerifyWithUsers(gl, "", "", "", "", false, true);
            Assert.Equal("invalid", result);

            // Two device licences: this machine takes the second one, and no third machine fits.
            string twoDevices = new Registration(deviceKey).CreateKey(DateTime.Today.AddDays(30), 2);
            string fiveUsers = new Registration(usersKey).CreateKey(DateTime.Today.AddDays(30), 5);
            Devices devices = new Devices();
            // One other device is already registered, so this machine becomes the second of two
            // devices and the only entry in the users' device list.
            devices.Add(Device.GenerateRandomDevice("other"));
            registrationManager.VerifyWithUsers(gl, devices.Encode(), "", twoDevices, fiveUsers, false, true);
            Assert.Equal("registered", result);
            Assert.Equal(2, registrationManager.LicenseManager.Devices.GetTotalNumberofDevices());
            Assert.Equal(1, registrationManager.LicenseManagerUsers.Devices.GetTotalNumberofDevices());

            // With "other" and "third" listed, this machine would be a third device on a
            // two-device key, so registration fails.
            devices.Add(Device.GenerateRandomDevice("third"));
            registrationManager.VerifyWithUsers(gl, devices.Encode(), registrationManager.LicenseManagerUsers.Devices.Encode(), twoDevices, fiveUsers, false, true);
            Assert.Equal("failed", result);
        }

        [Fact]
        public void AdminPasswordIsSetChangedAndChecked()
        {
            DBAppSettings settings = new DBAppSettings(gl.ConnectionStringValue);
            // Deleted so the first change starts from an empty old password.
            settings.DeleteSetting("adminpassword");
            // Each pair is old and new password: "" to "first", then "first" to "second"; each
            // save must succeed and store the new value.
            foreach (string[] change in new[] { new[] { "", "first" }, new[] { "first", "second" } })
            {
                using (frmAdminPassword form = new frmAdminPassword(gl))
                {
                    // Shown modelessly, so the test can fill in its fields and click Save without
                    // a modal loop blocking it.
                    form.Show();
                    Find<TextBox>(form, "txtOldPassword").Text = change[0];
                    Find<TextBox>(form, "txtNewPassword").Text = change[1];
                    Find<TextBox>(form, "txtConfirmPassword").Text = change[1];
                    Click(form, "Save");
                    Assert.Equal(PasswordResult.SuccessfulAdminLogin, form.PasswordResult);
                }
                Assert.Equal(change[1], settings.GetSetting("adminpassword", null));
            }

            // After both changes only "second" is accepted: "first" leaves DialogResult.Abort.
            foreach (string password in new[] { "first", "second" })
            {
                using (frmAdminLogin login = new frmAdminLogin(gl))
                {
                    login.Show();
                    Find<TextBox>(login, "txtPassword").Text = password;
                    Find<Button>(login, "cmdOK").PerformClick();
                    Assert.Equal(password == "second" ? DialogResult.OK : DialogResult.Abort, login.DialogResult);
                }
            }
        }

        [Fact]
        public void BackupThenRestoreBringsTheDatabaseBack()
        {
            // A unique file in the temp directory, so backups from different runs do not collide.
            string file = Path.Combine(Path.GetTempPath(), "comp-" + Guid.NewGuid().ToString("N") + ".bak");
            DBAppSettings settings = new DBAppSettings(gl.ConnectionStringValue);
            settings.SaveSetting("backuptest", "before");
            using (frmBackupRestore form = new frmBackupRestore(gl))
            {
                form.Show();
                Find<TextBox>(form, "txtFile").Text = file;
                Click(form, "Backup");
                Assert.True(File.Exists(file));

                // Changed after the backup, so reading "before" afterwards shows that Restore
                // replaced the data.
                settings.SaveSetting("backuptest", "after");
                Click(form, "Restore");
            }
            // A new DBAppSettings instance reads the restored value.
            Assert.Equal("before", new DBAppSettings(gl.ConnectionStringValue).GetSetting("backuptest", null));
            File.Delete(file);
        }
    }
}
