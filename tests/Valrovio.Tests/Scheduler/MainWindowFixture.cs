using System;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Scheduler;
using Xunit;

namespace Valrovio.Tests.Scheduler
{
    /// <summary>Runs alone: frmMain sets Globals.Gl's connection, which the other Scheduler tests share.</summary>
    [CollectionDefinition("Scheduler main window", DisableParallelization = true)]
    public class MainWindowCollection : ICollectionFixture<MainWindowFixture> { }

    /// <summary>
    /// The Scheduler as Program.Main starts it (frmMain in Application.Run, through an
    /// ApplicationContext of its own, on its own UI thread),
    /// connected through its server settings to a new ScheduFlow database on the SQL Server
    /// stand-in (no licence key) with one calendar, one client and two appointments today.
    /// The main window's tests begin behind its licence check: the check is cancelled through the
    /// RegistrationManager's BeforeInitiate, and what frmMain does once a device is registered
    /// (user security, login) runs in its place.
    /// </summary>
    public sealed class MainWindowFixture : IDisposable
    {
        public readonly Valrovio.Tests.Database.SqlServerFixture Server;
        public readonly Valrovio.Tests.VendorServices.VendorServicesFixture Vendor;
        public readonly string Connection;
        public readonly frmMain Form;
        public readonly int ResourceId, ClientId;
        private readonly Thread m_ui;
        private ApplicationContext m_context;

        public MainWindowFixture() : this(true) { }

        /// <param name="behindTheLicenceCheck">false: the licence check runs as in the program.</param>
        internal MainWindowFixture(bool behindTheLicenceCheck)
        {
            // Mono's WinForms context posts to the thread that made the process's first control,
            // which in a test run is some other test's: this UI thread posts to itself instead, so
            // the connection worker's completion comes back to frmMain's thread as in the program.
            frmMain form = null;
            ManualResetEventSlim ready = new ManualResetEventSlim(), go = new ManualResetEventSlim();
            m_ui = new Thread(() =>
            {
                WindowsFormsSynchronizationContext.AutoInstall = false;
                Control marshal = new Control();
                marshal.CreateControl();
                SynchronizationContext.SetSynchronizationContext(new UiContext(marshal));
                ready.Set();
                go.Wait();
                form = new frmMain();
                if (behindTheLicenceCheck) BeginBehindTheLicenceCheck(form);
                Application.Run(m_context = new ApplicationContext(form));
                // The loop has ended with the window still open: it closes as it would have, then
                // its windows go, so no message of a finished test is left for this dead thread.
                form.Close();
                form.Dispose();
                marshal.Dispose();
            });
            m_ui.SetApartmentState(ApartmentState.STA);
            m_ui.Start();
            ready.Wait();

            // The database the program's settings name (DB.DATABASE), on a stand-in of its own.
            Server = new Valrovio.Tests.Database.SqlServerFixture();
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!System.IO.File.Exists(System.IO.Path.Combine(root, "Valrovio.sln"))) root = System.IO.Path.GetDirectoryName(root);
            Connection = Globals.Gl.ConnectionString = Server.NewDatabase(Globals.Gl.Get("DB.DATABASE"), System.IO.File.ReadAllText(System.IO.Path.Combine(root, "004_Scheduler", "Database", "ScheduFlow.sql")));
            ResourceId = Convert.ToInt32(Sql("INSERT INTO resource (resource_name, resource_color) VALUES ('Room A', -16776961); SELECT SCOPE_IDENTITY()"));
            ClientId = Convert.ToInt32(Sql("INSERT INTO client (client_name, client_firstname, client_lastname) VALUES ('Ada Lovelace', 'Ada', 'Lovelace'); SELECT SCOPE_IDENTITY()"));
            AddAppointment("Checkup", DateTime.Today.AddHours(10), 1, ClientId);
            AddAppointment("Staff meeting", DateTime.Today.AddHours(14), 2, 0);

            var builder = new SqlConnectionStringBuilder(Connection);
            var serverSettings = (System.Configuration.ApplicationSettingsBase)typeof(frmMain).Assembly.GetType("Scheduler.Properties.Settings").GetProperty("Default").GetValue(null);
            serverSettings["ServerName"] = "127.0.0.1";
            serverSettings["ServerPort"] = builder.DataSource.Substring(builder.DataSource.LastIndexOf(',') + 1);

            // The online account it logs in to, on the vendor services stand-in.
            Vendor = new Valrovio.Tests.VendorServices.VendorServicesFixture();
            Vendor.AddAccount("scheduler.user@example.com", "secret");
            Globals.Gl.GetConfiguration().Value["HOSTED.LOGINURL1"] = Globals.Gl.GetConfiguration().Value["HOSTED.LOGINURL2"] = Vendor.LoginUrl;

            go.Set();
            Wait(() => form != null && form.IsHandleCreated, "the main window to open");
            Form = form;
            // No account is saved: the service refuses none, and the login form asks for it.
            Valrovio.VisualFramework.Components.frmConnect login = null;
            Wait(() => (login = Ui(() => Application.OpenForms.OfType<Valrovio.VisualFramework.Components.frmConnect>().FirstOrDefault())) != null, "the account login form");
            Func<string, TextBox> box = name => (TextBox)login.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(login);
            Ui(() => { box("txtAccountName").Text = "scheduler.user@example.com"; box("txtAccountPassword").Text = "secret"; ((Button)login.AcceptButton).PerformClick(); });
            if (!behindTheLicenceCheck) return;
            // A first start shows no calendar: the user checks the one to see.
            var calendars = Field<DevExpress.XtraScheduler.UI.ResourcesCheckedListBoxControl>("resourcesCheckedListBox");
            Wait(() => Ui(() => calendars.Items.Count) == 1, "the calendars to load");
            Ui(() => calendars.SetItemChecked(0, true));
            Wait(() => Ui(() => Storage.Appointments.Count()) >= 2, "the appointments to load");
        }

        private static void BeginBehindTheLicenceCheck(frmMain form)
        {
            var registration = (Valrovio.VisualFramework.Components.RegistrationManager)typeof(frmMain).GetField("registrationManager1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
            registration.BeforeInitiate += (sender, e) =>
            {
                e.Cancel = true;
                form.BeginInvoke((Action)(() =>
                {
                    var login = (Valrovio.VisualFramework.Components.UserLoginManager)typeof(frmMain).GetField("userLoginManager1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                    login.Initialize(Globals.Gl.GetConfiguration());
                    typeof(frmMain).GetMethod("RefreshUserSecurityGroup", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);
                    typeof(frmMain).GetMethod("Login", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);
                }));
            };
        }

        public object Sql(string sql, params object[] values)
        {
            using (SqlConnection connection = new SqlConnection(Connection))
            using (SqlCommand command = new SqlCommand(sql, connection))
            {
                for (int i = 0; i < values.Length; i++) command.Parameters.AddWithValue("@p" + i, values[i]);
                connection.Open();
                return command.ExecuteScalar();
            }
        }

        public void AddAppointment(string subject, DateTime start, int label, int clientId)
        {
            Sql("INSERT INTO appointment (appointment_guid, appointment_type, appointment_starttime, appointment_endtime, appointment_subject, appointment_label_id, appointment_status_id, appointment_resource_id, appointment_client_id, appointment_created_tm, appointment_modified_tm) VALUES (@p0, 0, @p1, @p2, @p3, @p4, 0, @p5, @p6, getdate(), getdate())",
                Guid.NewGuid(), start, start.AddHours(1), subject, label, ResourceId, clientId);
        }

        /// <summary>A private field of the main window (its designer components).</summary>
        public T Field<T>(string name)
        {
            return (T)typeof(frmMain).GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
        }

        /// <summary>Calls a private method of the main window on its UI thread.</summary>
        public object Call(string name, params object[] args)
        {
            return Ui(() => typeof(frmMain).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Form, args));
        }

        public DevExpress.XtraScheduler.SchedulerStorage Storage { get { return Field<SchedulerStorageEnhanced>("schedulerStorage"); } }

        public T Ui<T>(Func<T> f)
        {
            return (T)Form.Invoke(f);
        }

        public void Ui(Action a)
        {
            Form.Invoke(a);
        }

        public static void Wait(Func<bool> done, string what)
        {
            DateTime until = DateTime.Now.AddSeconds(60);
            while (!done())
            {
                if (DateTime.Now > until) throw new TimeoutException("Waited in vain for " + what);
                Thread.Sleep(100);
            }
        }

        private sealed class UiContext : SynchronizationContext
        {
            private readonly Control m_control;
            public UiContext(Control control) { m_control = control; }
            public override void Post(SendOrPostCallback d, object state) { m_control.BeginInvoke(d, state); }
            public override void Send(SendOrPostCallback d, object state) { m_control.Invoke(d, state); }
            public override SynchronizationContext CreateCopy() { return this; }
        }

        public void Dispose()
        {
            // The loop ends on a quit posted to the window while it still stands: closing the window
            // first would post it to a window that is going, which Mono's X11 driver drops. A quit can
            // still be lost: Mono's DoEvents, which the program calls as it works, takes it without
            // posting it again for the loop outside, and one asked for while a modal question of the
            // program is closing goes to that question's loop. So a timer of the UI thread posts it
            // again until the loop has ended; the thread then closes the window.
            if (Form != null) Ui(() =>
            {
                var quit = new System.Windows.Forms.Timer { Interval = 100 };
                quit.Tick += (sender, e) => m_context.ExitThread();
                quit.Start();
            });
            bool ended = m_ui.Join(10000);
            Server.Dispose();
            Vendor.Dispose();
            if (!ended) throw new InvalidOperationException("The main window's UI thread is still running 10 s after its test: its message loop did not end.");
        }
    }
}
