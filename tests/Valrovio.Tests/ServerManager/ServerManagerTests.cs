/*
 * Runs the Server Manager's main form against a local SQL Server process started from
 * stubs/SqlServer. That process holds two databases built from the same ScheduFlow.sql script.
 * ServerManagerServer starts the process once for the class, and each test gets a new
 * ServerManagerTests instance. That instance resets the admin password and puts the shared
 * Globals.Gl connection back when it is disposed. Each test calls Start to log in, Open to reach
 * one child form, and Click to run a ribbon command. It then checks the databases through Execute
 * or DBAppSettings.
 */
using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using Microsoft.Win32;
using Valrovio.Framework.Configuration;
using Valrovio.Framework.Security;
using Valrovio.Tests.WindowsHosts;
using Valrovio.VisualFramework.Forms;
using Xunit;
using frmMain = ServerManager.frmMain;

namespace Valrovio.Tests.ServerManager
{
    /// <summary>
    /// The SQL Server stand-in with two databases made by 004's script: ScheduFlow (the current one)
    /// and Scheduler2006 (standing for the 2006 edition's, whose tables have the migrated columns).
    /// </summary>
    public sealed class ServerManagerServer : IDisposable
    {
        /// <summary>
        /// The server process, killed and waited on in Dispose before its data folder is deleted.
        /// </summary>
        private readonly Process m_server;
        private readonly string m_data;
        public readonly int Port;

        public ServerManagerServer()
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "Valrovio.sln"))) root = Path.GetDirectoryName(root);
            string script = Path.Combine(root, "004_Scheduler", "Database", "ScheduFlow.sql");
            m_data = Path.Combine(Path.GetTempPath(), "sm-" + Guid.NewGuid().ToString("N"));
            // Binding to port 0 lets the OS pick a free loopback port; the listener is stopped at
            // once so the server process can bind that same number.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            // The same port is passed for both --port and --browser-port, and both databases are
            // initialised from the one script file.
            m_server = Process.Start(new ProcessStartInfo("dotnet", string.Format("\"{0}\" --port {1} --browser-port {1} --data \"{2}\" --init ScheduFlow \"{3}\" --init Scheduler2006 \"{3}\"",
                Path.Combine(root, "stubs", "SqlServer", "bin", "Debug", "net10.0", "SqlServer.dll"), Port, m_data, script)) { UseShellExecute = false, RedirectStandardOutput = true });
            // Starts with an empty line so the first ReadLine runs, then reads standard output
            // until a line contains "listening"; a null line means the output ended before that,
            // and it throws.
            for (string line = ""; !line.Contains("listening"); line = m_server.StandardOutput.ReadLine() ?? throw new InvalidOperationException("the SQL Server stand-in did not start")) { }
        }

        public string Connection(string database)
        {
            return Globals.Gl.SqlConnectionString("127.0.0.1", Port.ToString(), 20, "", database, "sa", "");
        }

        public void Dispose()
        {
            // Releases pooled connections before the process is killed, so none of them is left
            // pointing at a server that no longer exists.
            SqlConnection.ClearAllPools();
            m_server.Kill();
            m_server.WaitForExit();
            // Runs after WaitForExit, so the process has ended before its data folder is removed.
            Directory.Delete(m_data, true);
        }
    }

    /// <summary>
    /// frmMain sets the process-wide Globals.Gl connection: the tests run apart from the other
    /// classes that use Gl and put its values back.
    /// </summary>
    [Collection("SqlServer")]
    public class ServerManagerTests : IClassFixture<ServerManagerServer>, IDisposable
    {
        private readonly ServerManagerServer server;
        /// <summary>
        /// Captured when the instance is built, before the test changes Gl; xUnit builds one
        /// instance per test, so every test restores the values it found.
        /// </summary>
        private readonly string connection = Globals.Gl.ConnectionString;
        private readonly string serverName = Globals.Gl.Server;

        public ServerManagerTests(ServerManagerServer server)
        {
            this.server = server;
            // Runs before every test, so AdminPasswordIsChanged leaving "changed" behind does not
            // stop the next Start from logging in with "admin".
            new DBAppSettings(server.Connection("ScheduFlow")).SaveSetting("adminpassword", "admin");
        }

        public void Dispose()
        {
            Globals.Gl.ConnectionString = connection;
            Globals.Gl.Server = serverName;
        }

        /// <summary>
        /// Starts the Server Manager and logs in as administrator; frmMain points the configuration
        /// at this machine's instance, which the test replaces by the stand-in's port.
        /// </summary>
        private frmMain Start()
        {
            // A Windows Forms timer ticks on this thread only while a message loop runs, such as
            // the login dialog's own loop, and that is how the dialog gets answered from here.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                frmAdminLogin login = Application.OpenForms.OfType<frmAdminLogin>().FirstOrDefault(f => f.Visible);
                if (login == null) return;
                // Stopped on the first visible login form, so the password is entered and OK
                // clicked only once.
                timer.Stop();
                // Replaces the connection that frmMain set before OK is clicked, so the login is
                // checked against the ScheduFlow database of the test server.
                Globals.Gl.ConnectionString = server.Connection("ScheduFlow");
                Find<TextBox>(login, "txtPassword").Text = "admin";
                Find<Button>(login, "cmdOK").PerformClick();
            };
            timer.Start();
            frmMain form = new frmMain();
            form.Show();
            // The form is visible only if the login went through.
            Assert.True(form.Visible);
            return form;
        }

        /// <summary>
        /// Clicks the navigator link with that caption and returns the MDI child it opened, whose
        /// ribbon is merged into the main one.
        /// </summary>
        private static T Open<T>(frmMain form, string link) where T : RibbonForm
        {
            // Single throws unless the navigator holds exactly one button with exactly that text.
            form.Controls.Find("navBarControl1", true).Single().Controls.OfType<Button>().Single(b => b.Text == link).PerformClick();
            T child = form.MdiChildren.OfType<T>().Single();
            // Lets pending window messages run before the merged ribbon is checked.
            Application.DoEvents();
            Assert.Same(child.Ribbon, form.Ribbon.MergedRibbon);
            return child;
        }

        private static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches all nested controls; Single requires exactly one control with that name.
            return (T)parent.Controls.Find(name, true).Single();
        }

        private static void Click(RibbonForm form, string caption)
        {
            // The caption must match exactly one ribbon item, or Single throws.
            form.Ribbon.Items.Single(i => i.Caption == caption).PerformClick();
        }

        private object Execute(string database, string sql, params object[] values)
        {
            using (SqlConnection conn = new SqlConnection(server.Connection(database)))
            using (SqlCommand cmd = new SqlCommand(sql, conn))
            {
                for (int i = 0; i < values.Length; i++)
                    cmd.Parameters.AddWithValue("@p" + i, values[i]);
                conn.Open();
                return cmd.ExecuteScalar();
            }
        }

        [Fact]
        public void BackupThenRestoreBringsBackTheDatabase()
        {
            string file = Path.Combine(Path.GetTempPath(), "sm-" + Guid.NewGuid().ToString("N") + ".bak");
            using (frmMain form = Start())
            {
                frmBackupRestore backup = Open<frmBackupRestore>(form, "Backup/Restore");
                Find<TextBox>(backup, "txtFile").Text = file;
                // The row goes in before Backup, so it is in the backup file; it is then deleted
                // and only a working Restore can bring back a count of 1.
                Execute("ScheduFlow", "INSERT INTO resource (resource_name) VALUES (@p0)", "Kept");
                Click(backup, "Backup");
                Execute("ScheduFlow", "DELETE FROM resource WHERE resource_name = @p0", "Kept");
                Click(backup, "Restore");
                Assert.Equal(1, Convert.ToInt32(Execute("ScheduFlow", "SELECT COUNT(*) FROM resource WHERE resource_name = @p0", "Kept")));
            }
            // Runs after the form is disposed, so the form is closed before the backup file is
            // removed.
            File.Delete(file);
        }

        [Fact]
        public void AdminPasswordIsChanged()
        {
            using (frmMain form = Start())
            {
                frmAdminPassword password = Open<frmAdminPassword>(form, "Change Admin Password");
                Find<TextBox>(password, "txtOldPassword").Text = "admin";
                Find<TextBox>(password, "txtNewPassword").Text = "changed";
                Find<TextBox>(password, "txtConfirmPassword").Text = "changed";
                Click(password, "Save");
            }
            // Read after the form is disposed, straight from the settings; the null default makes
            // a missing setting fail the comparison.
            Assert.Equal("changed", new DBAppSettings(server.Connection("ScheduFlow")).GetSetting("adminpassword", null));
        }

        [Fact]
        public void UpgradeCopiesThe2006RowsWithTheirIds()
        {
            // IDENTITY_INSERT lets the rows keep explicit ids, 7, 12 and 30, so the test can check
            // that the upgrade keeps them.
            Execute("Scheduler2006", "SET IDENTITY_INSERT resource ON; INSERT INTO resource (resource_id, resource_name, resource_color, resource_inactive) VALUES (@p0, @p1, @p2, 0)", 7, "Dr. Ames", -256);
            Execute("Scheduler2006", "SET IDENTITY_INSERT client ON; INSERT INTO client (client_id, client_name, client_birthdate, client_inactive) VALUES (@p0, @p1, @p2, 0)", 12, "Bo Lind", new DateTime(1970, 5, 4));
            // Resource 7 and client 12 are the rows inserted just above, so the appointment's
            // references have rows to point to.
            Execute("Scheduler2006", "SET IDENTITY_INSERT appointment ON; INSERT INTO appointment (appointment_id, appointment_subject, appointment_starttime, appointment_endtime, appointment_resource_id, appointment_client_id) VALUES (@p0, @p1, @p2, @p3, 7, 12)",
                30, "Checkup", new DateTime(2006, 3, 1, 9, 0, 0), new DateTime(2006, 3, 1, 10, 0, 0));
            using (frmMain form = Start())
            {
                RibbonForm upgrade = Open<Valrovio.VisualFramework.Installation.frmUpgrade>(form, "Upgrade From Appointment Scheduler 2006");
                Find<TextBox>(upgrade, "txtDatabase").Text = "Scheduler2006";
                Click(upgrade, "Upgrade");
                // The comparison is order-sensitive: the tables are expected in this order, one
                // row each.
                Assert.Equal(new[] { "appointment: 1 rows copied", "client: 1 rows copied", "resource: 1 rows copied" }, Find<ListBox>(upgrade, "lstResults").Items.Cast<string>());
            }
            // Matches on the id and the colour together, so the row must keep both values.
            Assert.Equal("Dr. Ames", Execute("ScheduFlow", "SELECT resource_name FROM resource WHERE resource_id = @p0 AND resource_color = @p1", 7, -256));
            Assert.Equal(new DateTime(1970, 5, 4), Execute("ScheduFlow", "SELECT client_birthdate FROM client WHERE client_id = @p0", 12));
            Assert.Equal("Checkup", Execute("ScheduFlow", "SELECT appointment_subject FROM appointment WHERE appointment_id = @p0 AND appointment_resource_id = 7 AND appointment_client_id = 12", 30));
        }

        [Fact]
        public void FirewallRuleForTheInstancePortIsAddedAndRemoved()
        {
            WindowsHostsStandIns.Prepare();
            string instance = @"SOFTWARE\Microsoft\Microsoft SQL Server\" + Globals.Gl.Get("DB.INSTANCENAME");
            // Writes the test server's port where the wizard looks for this instance's TCP port,
            // so txtPort should show that number.
            using (RegistryKey tcp = Registry.LocalMachine.CreateSubKey(instance + @"\MSSQLServer\SuperSocketNetLib\Tcp"))
                tcp.SetValue("TcpPort", server.Port.ToString());
            try
            {
                using (frmMain form = Start())
                {
                    RibbonForm firewall = Open<global::ServerManager.frmServerFirewall>(form, "Firewall/Connectivity Wizard");
                    Assert.Equal(server.Port.ToString(), Find<TextBox>(firewall, "txtPort").Text);
                    Click(firewall, "Open Port");
                    Assert.True(new WindowsFirewall().FirewallRuleExists("ScheduFlow 16 SQL Server").Successful);
                    Click(firewall, "Test Connectivity");
                    Assert.EndsWith("): the database answers.", Find<Label>(firewall, "lblConnectivity").Text);
                    Click(firewall, "Close Port");
                    Assert.Equal("Rule does not exist.", Find<Label>(firewall, "lblRule").Text);
                }
            }
            finally
            {
                // Removes the whole instance key that the test created, even when an assertion
                // fails.
                Registry.LocalMachine.DeleteSubKeyTree(instance);
            }
        }
    }
}
