/*
 * Drives the Scheduler's main window against its database and checks what a user sees and saves:
 * today's appointments, new and edited appointments reaching the appointment table, the calendar,
 * label and search panels, template drag data, calendar permissions, layout restore and save, the
 * upgrade form, the utilisation chart and the timed refresh. Controls are private fields read
 * through the fixture and used through its Ui calls. Anything that opens a modal form is started
 * with BeginInvoke and then found by polling with Wait. A second class, run without parallelism,
 * starts its own windows to test the licence lock and the layout kept at exit.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraScheduler;
using Xunit;

namespace Valrovio.Tests.Scheduler
{
    /// <summary>
    /// Every test in this class shares one fixture, and so one main window and one database. Tests
    /// that change filters or the logged-in user's globals put them back in finally blocks.
    /// </summary>
    [Collection("Scheduler main window")]
    public class MainWindowTests
    {
        private readonly MainWindowFixture m;
        public MainWindowTests(MainWindowFixture fixture) { m = fixture; }

        /// <summary>The subjects of the appointments the calendar shows (day view of today).</summary>
        private string[] VisibleSubjects()
        {
            // The non-public VisibleAppointments method is found by reflection and invoked inside
            // Ui. Subjects are sorted so comparisons do not depend on display order.
            var control = m.Field<SchedulerControl>("schedulerControl");
            var shown = typeof(SchedulerControl).GetMethod("VisibleAppointments", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            return m.Ui(() => ((System.Collections.Generic.List<Appointment>)shown.Invoke(control, null)).Select(a => a.Subject).OrderBy(s => s).ToArray());
        }

        [Fact]
        public void TheVisibleDaysAppointmentsLoadFromTheDatabase()
        {
            // Other tests add appointments to the shared window, so only the two seeded subjects
            // are compared, in sorted order.
            Assert.Equal(new[] { "Checkup", "Staff meeting" }, VisibleSubjects().Where(s => s == "Checkup" || s == "Staff meeting"));
            Appointment checkup = m.Ui(() => m.Storage.Appointments.First(a => a.Subject == "Checkup"));
            // The seeded Checkup starts at 10:00 today, on the fixture's resource, with label 1.
            Assert.Equal(DateTime.Today.AddHours(10), checkup.Start);
            Assert.Equal(m.ResourceId, Convert.ToInt32(checkup.ResourceId));
            Assert.Equal(1, checkup.LabelId);
        }

        [Fact]
        public void ANewAppointmentSavedThroughTheStorageReachesTheAppointmentTable()
        {
            m.Ui(() =>
            {
                Appointment apt = m.Storage.CreateAppointment(AppointmentType.Normal);
                apt.Subject = "Dentist";
                apt.Start = DateTime.Today.AddHours(16);
                apt.End = DateTime.Today.AddHours(17);
                apt.ResourceId = m.ResourceId;
                // The test gives each appointment it adds an appointment_guid value before adding
                // it to the storage.
                apt.CustomFields["appointment_guid"] = Guid.NewGuid();
                m.Storage.Appointments.Add(apt);
            });
            // Wait polls until the row appears in the table, so the test does not depend on when
            // the save happens.
            MainWindowFixture.Wait(() => Convert.ToInt32(m.Sql("SELECT COUNT(*) FROM appointment WHERE appointment_subject = 'Dentist'")) == 1, "the new appointment in the table");
            Assert.Equal(DateTime.Today.AddHours(16), (DateTime)m.Sql("SELECT appointment_starttime FROM appointment WHERE appointment_subject = 'Dentist'"));
        }

        [Fact]
        public void NewAppointmentOpensTheEditorAndItsOkSavesTheAppointment()
        {
            var button = m.Field<DevExpress.XtraBars.BarButtonItem>("barNewAppointment");
            // BeginInvoke queues the click on the window's thread and returns at once, which
            // leaves the test thread free to find the editor while it is open.
            m.Form.BeginInvoke((Action)(() => button.PerformClick()));
            global::Scheduler.frmCustomAppointment editor = null;
            // Polls the open forms until the appointment editor is there; the assignment inside
            // the condition keeps it.
            MainWindowFixture.Wait(() => (editor = m.Ui(() => System.Windows.Forms.Application.OpenForms.OfType<global::Scheduler.frmCustomAppointment>().FirstOrDefault())) != null, "the appointment editor");
            // Clicking the editor's accept button is its OK, and the row is then found by the
            // subject typed.
            m.Ui(() => { editor.Controls.Find("txtSubject", true)[0].Text = "Haircut"; ((System.Windows.Forms.Button)editor.AcceptButton).PerformClick(); });
            MainWindowFixture.Wait(() => Convert.ToInt32(m.Sql("SELECT COUNT(*) FROM appointment WHERE appointment_subject = 'Haircut'")) == 1, "the appointment in the table");
        }

        /// <summary>The appointment editor the action opens on the main window's thread.</summary>
        private global::Scheduler.frmCustomAppointment OpenEditor(Action open)
        {
            m.Form.BeginInvoke(open);
            global::Scheduler.frmCustomAppointment editor = null;
            MainWindowFixture.Wait(() => (editor = m.Ui(() => System.Windows.Forms.Application.OpenForms.OfType<global::Scheduler.frmCustomAppointment>().FirstOrDefault())) != null, "the appointment editor");
            return editor;
        }

        private static System.Windows.Forms.DateTimePicker Picker(global::Scheduler.frmCustomAppointment editor, string name)
        {
            // The start and end pickers are private fields of the editor, read by reflection.
            return (System.Windows.Forms.DateTimePicker)typeof(global::Scheduler.frmCustomAppointment).GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(editor);
        }

        [Fact]
        public void TheAppointmentEditorShowsItsTimesAndSavesTheTimesTyped()
        {
            var button = m.Field<DevExpress.XtraBars.BarButtonItem>("barNewAppointment");
            var editor = OpenEditor(() => button.PerformClick());
            var start = Picker(editor, "dtStart");
            // The value and text are read before the new times are set, to check that the picker
            // shows what it holds.
            DateTime held = m.Ui(() => start.Value);
            string shown = m.Ui(() => start.Text);
            m.Ui(() =>
            {
                editor.Controls.Find("txtSubject", true)[0].Text = "Typed times";
                start.Value = DateTime.Today.AddHours(15).AddMinutes(15);
                Picker(editor, "dtEnd").Value = DateTime.Today.AddHours(16).AddMinutes(45);
                ((System.Windows.Forms.Button)editor.AcceptButton).PerformClick();
            });
            Assert.Equal(held, DateTime.Parse(shown)); // the picker shows the time it holds
            MainWindowFixture.Wait(() => Convert.ToInt32(m.Sql("SELECT COUNT(*) FROM appointment WHERE appointment_subject = 'Typed times'")) == 1, "the appointment in the table");
            // The saved end is 16:45 for the row that starts at 15:15, so both typed times reached
            // the table; the start is passed as parameter @p0.
            Assert.Equal(DateTime.Today.AddHours(16).AddMinutes(45), (DateTime)m.Sql("SELECT appointment_endtime FROM appointment WHERE appointment_subject = 'Typed times' AND appointment_starttime = @p0", DateTime.Today.AddHours(15).AddMinutes(15)));
        }

        [Fact]
        public void AnAllDayAppointmentOpenedAndSavedKeepsItsDays()
        {
            Appointment holiday = m.Ui(() =>
            {
                Appointment apt = m.Storage.CreateAppointment(AppointmentType.Normal);
                apt.Subject = "Holiday";
                // An all-day appointment from today to the start of the day after tomorrow: two
                // days, with an exclusive end.
                apt.AllDay = true;
                apt.Start = DateTime.Today;
                apt.End = DateTime.Today.AddDays(2);
                apt.ResourceId = m.ResourceId;
                apt.CustomFields["appointment_guid"] = Guid.NewGuid();
                m.Storage.Appointments.Add(apt);
                return apt;
            });
            var control = m.Field<SchedulerControl>("schedulerControl");
            // EditAppointment is non-public, so it is invoked by reflection, and OpenEditor runs
            // it through BeginInvoke.
            var editor = OpenEditor(() => typeof(SchedulerControl).GetMethod("EditAppointment", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(control, new object[] { holiday }));
            string end = m.Ui(() => Picker(editor, "dtEnd").Text);
            m.Ui(() => ((System.Windows.Forms.Button)editor.AcceptButton).PerformClick());
            // The editor shows the last day, today + 1, while OK with no changes keeps today + 2
            // as the stored end, so the shown and stored ends differ by one day.
            Assert.Equal(DateTime.Today.AddDays(1), DateTime.Parse(end)); // its last day
            MainWindowFixture.Wait(() => Convert.ToInt32(m.Sql("SELECT COUNT(*) FROM appointment WHERE appointment_subject = 'Holiday'")) == 1, "the appointment in the table");
            Assert.Equal(DateTime.Today.AddDays(2), (DateTime)m.Sql("SELECT appointment_endtime FROM appointment WHERE appointment_subject = 'Holiday'"));
        }

        [Fact]
        public void AnUncheckedCalendarHidesItsAppointmentsAndACheckedOneShowsThem()
        {
            var calendars = m.Field<DevExpress.XtraScheduler.UI.ResourcesCheckedListBoxControl>("resourcesCheckedListBox");
            // The Room A entry is found by its description rather than by a fixed index.
            int index = m.Ui(() => Enumerable.Range(0, calendars.Items.Count).First(i => calendars.GetItem(i).Description == "Room A"));
            m.Ui(() => calendars.SetItemChecked(index, false));
            // Unchecking must hide the seeded Checkup and checking again must bring it back; both
            // are polled, since the view need not change at once.
            MainWindowFixture.Wait(() => !VisibleSubjects().Contains("Checkup"), "Room A's appointments to go");
            m.Ui(() => calendars.SetItemChecked(index, true));
            MainWindowFixture.Wait(() => VisibleSubjects().Contains("Checkup"), "Room A's appointments to come back");
        }

        [Fact]
        public void TheLabelFilterShowsOnlyCheckedLabelsAndNothingWhenNoneIsChecked()
        {
            var labels = m.Field<DevExpress.XtraEditors.CheckedListBoxControl>("checkedListBoxLabels");
            try
            {
                // With only the item at index 1 checked, Checkup stays and Staff meeting goes.
                // With none checked, nothing is shown rather than everything.
                m.Ui(() => { labels.UnCheckAll(); labels.SetItemChecked(1, true); });
                Assert.Contains("Checkup", VisibleSubjects());
                Assert.DoesNotContain("Staff meeting", VisibleSubjects());
                m.Ui(() => labels.UnCheckAll());
                Assert.Empty(VisibleSubjects());
            }
            finally
            {
                // All labels are checked again so later tests on the shared window see every
                // appointment.
                m.Ui(() => labels.CheckAll());
            }
        }

        [Fact]
        public void TheClientSearchFindsTheClientsAppointment()
        {
            var search = m.Field<DevExpress.XtraBars.BarEditItem>("barEditSearch");
            var results = m.Field<DevExpress.XtraGrid.GridControl>("gridSearchResults");
            // Setting the search box's value to the client's id starts the search.
            m.Ui(() => search.EditValue = m.ClientId);
            // The grid's data source may be a DataTable or a DataView, so both the wait and the
            // read accept either.
            MainWindowFixture.Wait(() => m.Ui(() => results.DataSource is DataTable t && t.Rows.Count > 0 || results.DataSource is DataView v && v.Count > 0), "search results");
            DataView found = m.Ui(() => results.DataSource is DataTable t ? t.DefaultView : (DataView)results.DataSource);
            Assert.Equal(new[] { "Checkup" }, found.Cast<DataRowView>().Select(r => (string)r["appointment_subject"]).ToArray());
            // The results grid must be on the main window and visible, not in a separate form.
            Assert.True(m.Ui(() => results.FindForm() == m.Form && results.Visible), "the results panel shows on the main window");
        }

        [Fact]
        public void ATemplateDraggedFromTheTemplatesGridBecomesAnAppointmentOfItsSubjectAndLength()
        {
            // A 45-minute template is inserted straight into the table. The window's template data
            // is then reloaded, and the templates panel is opened through its click handler with
            // null arguments.
            m.Sql("INSERT INTO dragdropappointments (drag_appointment_name, drag_appointment_subject, drag_appointment_duration, drag_appointment_label_id, drag_appointment_status_id) VALUES ('Check-up', 'Annual check-up', 45, 1, 0)");
            m.Call("RefreshDragDropAppointmentsData");
            m.Call("barTemplatesNavigator_ItemClick", null, null);
            var templates = m.Field<DevExpress.XtraGrid.Views.Grid.GridView>("gridView1");
            int row = m.Ui(() => Enumerable.Range(0, templates.RowCount).First(i => (string)templates.GetRowCellValue(i, "drag_appointment_name") == "Check-up"));
            m.Ui(() => templates.FocusedRowHandle = row);
            // GetDragData builds what a drag from the focused row would carry, and its
            // appointments are a non-public property read by reflection.
            object data = m.Call("GetDragData", templates);
            var dragged = (AppointmentBaseCollection)data.GetType().GetProperty("Appointments", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(data);
            Assert.Equal("Annual check-up", dragged.Single().Subject);
            // The appointment takes the template's subject and its 45 minutes as its duration.
            Assert.Equal(TimeSpan.FromMinutes(45), dragged.Single().Duration);
        }

        [Fact]
        public void AGroupAllowedToCreateOnOneCalendarIsRefusedOnAnother()
        {
            // SCOPE_IDENTITY in the same batch returns each new row's id.
            int other = Convert.ToInt32(m.Sql("INSERT INTO resource (resource_name) VALUES ('Room B'); SELECT SCOPE_IDENTITY()"));
            int group = Convert.ToInt32(m.Sql("INSERT INTO [group] (group_name, group_builtin) VALUES ('Front Desk', 0); SELECT SCOPE_IDENTITY()"));
            // The new group may view and create on the fixture's calendar but may only view Room
            // B.
            m.Sql("INSERT INTO resourcepermission (resourcepermission_group_id, resourcepermission_resource_id, resourcepermission_allowview, resourcepermission_allowcreate) VALUES (@p0, @p1, 1, 1)", group, m.ResourceId);
            m.Sql("INSERT INTO resourcepermission (resourcepermission_group_id, resourcepermission_resource_id, resourcepermission_allowview) VALUES (@p0, @p1, 1)", group, other);
            int user = Convert.ToInt32(m.Sql("INSERT INTO [user] (user_username, user_password, user_group_id, user_inactive) VALUES ('desk', 'x', @p0, 0); SELECT SCOPE_IDENTITY()", group));
            // The globals changed below are saved first and restored in finally, with privileges
            // refreshed again, so later tests run as before.
            int userId = Globals.Gl.UserID, groupId = Globals.Gl.GroupID;
            bool admin = Globals.Gl.IsAdminLoggedIn;
            try
            {
                Globals.Gl.UserID = user; // as the login of a user of that group sets them
                Globals.Gl.GroupID = group;
                Globals.Gl.IsAdminLoggedIn = false;
                // Privileges are reloaded for the group just set before
                // CheckUserResourcePrivileges is asked.
                m.Call("RefreshUserPrivileges");
                Assert.True(global::Scheduler.frmMain.CheckUserResourcePrivileges("resourcepermission_allowcreate", m.ResourceId));
                Assert.False(global::Scheduler.frmMain.CheckUserResourcePrivileges("resourcepermission_allowcreate", other));
            }
            finally
            {
                Globals.Gl.UserID = userId;
                Globals.Gl.GroupID = groupId;
                Globals.Gl.IsAdminLoggedIn = admin;
                m.Call("RefreshUserPrivileges");
            }
        }

        [Fact]
        public void RestoreDefaultLayoutPutsAMovedPanelBack()
        {
            var labels = m.Field<DevExpress.XtraBars.Docking.DockPanel>("dockLabel");
            var container = m.Ui(() => labels.Parent);
            // Floating the panel gives it a new parent, which the next assert confirms.
            m.Ui(() => labels.Dock = DevExpress.XtraBars.Docking.DockingStyle.Float); // dragged out by its caption
            Assert.NotSame(container, m.Ui(() => labels.Parent));
            System.Windows.Forms.Timer yes = null;
            m.Ui(() =>
            {
                // The timer is created inside Ui so it ticks on the window's thread. It clicks a
                // button labelled Yes in any open form, ignoring the & of a mnemonic.
                yes = new System.Windows.Forms.Timer { Interval = 100 }; // answers the question whether to restore
                yes.Tick += (s, e) => { foreach (System.Windows.Forms.Form f in System.Windows.Forms.Application.OpenForms) foreach (var b in f.Controls.OfType<System.Windows.Forms.Button>()) if (b.Text.Replace("&", "") == "Yes") { b.PerformClick(); return; } };
                yes.Start();
            });
            string current = Environment.CurrentDirectory;
            try
            {
                Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory; // the program's folder, where DefaultLayout.xml ships
                m.Call("RestoreDefaultLayout");
            }
            finally
            {
                Environment.CurrentDirectory = current;
                m.Ui(() => yes.Dispose());
            }
            // Restoring puts the panel back in its old parent, filling it.
            Assert.Same(container, m.Ui(() => labels.Parent));
            Assert.Equal(DevExpress.XtraBars.Docking.DockingStyle.Fill, m.Ui(() => labels.Dock));
        }

        [Fact]
        public void TheTestPagesUpgradeFormShowsTheLoggedInAccountsPlan()
        {
            // The account address comes from the fixture's vendor, and the account used is marked
            // paid there first.
            Globals.Gl.GetConfiguration().Value["HOSTED.ACCOUNTURL"] = m.Vendor.AccountsUrl;
            m.Vendor.MarkPaid("scheduler.user@example.com");
            var ribbon = m.Field<DevExpress.XtraBars.Ribbon.RibbonControl>("ribbonControl1");
            m.Ui(() => ribbon.SelectedPage = m.Field<DevExpress.XtraBars.Ribbon.RibbonPage>("TestMenuPage"));
            // The ribbon shows its page content in a single tab control, and its selected tab must
            // be the Test page.
            System.Windows.Forms.TabPage page = m.Ui(() => ribbon.Controls.OfType<System.Windows.Forms.TabControl>().Single().SelectedTab);
            Assert.Equal("Test", page.Text);
            // The button can sit at any depth, so all descendants are searched; Descendants is
            // enumerated inside Ui, where it reads the controls.
            var upgrade = m.Ui(() => Descendants(page).OfType<System.Windows.Forms.Button>().Single(b => b.Text == "upgrade form"));
            m.Ui(() => upgrade.PerformClick());
            var form = m.Ui(() => System.Windows.Forms.Application.OpenForms.OfType<Valrovio.VisualFramework.Forms.ScheduFlow.frmUpgradeMyFreeTrialPlan>().Single());
            try
            {
                // The plan label must start with Paid plan, and the form is closed in finally
                // whether or not the assert holds.
                Assert.StartsWith("Paid plan", m.Ui(() => form.Controls.Find("currentPlanDetail_lbl", true).Single().Text));
            }
            finally
            {
                m.Ui(() => form.Close());
            }
        }

        private static System.Collections.Generic.IEnumerable<System.Windows.Forms.Control> Descendants(System.Windows.Forms.Control parent)
        {
            // A depth-first walk that lists each control before its children. It is lazy, so
            // controls are read only when enumerated.
            return parent.Controls.Cast<System.Windows.Forms.Control>().SelectMany(c => new[] { c }.Concat(Descendants(c)));
        }

        [Fact]
        public void ResourceUtilizationCountsTheAppointmentsFromTheStartDateApplied()
        {
            // An appointment a week from today at 9:00, besides today's seeded Checkup at 10:00.
            m.AddAppointment("Follow-up", DateTime.Today.AddDays(7).AddHours(9), 0, 0);
            m.Ui(() => m.Field<DevExpress.XtraBars.BarButtonItem>("barAppointmentsDistribution").PerformClick());
            var chart = m.Ui(() => Application.OpenForms.OfType<global::Scheduler.AppointmentsDistributionChart>().Single());
            // A local helper that reads a private field of the chart form by reflection.
            T Part<T>(string name) => (T)typeof(global::Scheduler.AppointmentsDistributionChart).GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(chart);
            var counts = Part<global::Scheduler.AppointmentCountsDataSet>("appointmentCountsDataSet").AppointmentsByResourceCounts;
            try
            {
                Assert.Contains(DateTime.Today.AddHours(10), m.Ui(() => counts.Select(r => (DateTime)r["appointment_starttime"]).ToArray())); // today's Checkup
                // With the start date set to tomorrow and applied, today's 10:00 Checkup drops out
                // and only the 9:00 appointment a week ahead remains.
                m.Ui(() => { Part<DevExpress.XtraBars.BarEditItem>("barStartDate").EditValue = DateTime.Today.AddDays(1); Part<DevExpress.XtraBars.BarButtonItem>("barApplyFilter").PerformClick(); });
                Assert.Equal(new[] { DateTime.Today.AddDays(7).AddHours(9) }, m.Ui(() => counts.Select(r => (DateTime)r["appointment_starttime"]).ToArray()));
            }
            finally
            {
                // The chart is closed in finally so no other test finds it open.
                m.Ui(() => chart.Close());
            }
        }

        [Fact]
        public void ARefreshSeesARowAnotherConnectionAdded()
        {
            System.Threading.Thread.Sleep(1100); // after the last check's second, as sp_CheckUpdates compares times
            // The row is added outside the window, so the window does not show it until a refresh.
            m.AddAppointment("Board review", DateTime.Today.AddHours(12), 0, 0);
            Assert.DoesNotContain("Board review", VisibleSubjects());
            // As the auto-refresh timer does: a tick while a load still runs is dropped, the next one checks.
            MainWindowFixture.Wait(() => { m.Call("timerRefreshData_Tick", null, EventArgs.Empty); System.Threading.Thread.Sleep(1000); return VisibleSubjects().Contains("Board review"); }, "the added row");
        }
    }

    /// <summary>Runs alone, as each test starts main windows that set Globals.Gl's connection.</summary>
    [CollectionDefinition("Scheduler start", DisableParallelization = true)]
    public class StartCollection { }

    /// <summary>The Scheduler's start: with its licence check in force, and with the layout left at exit.</summary>
    [Collection("Scheduler start")]
    public class StartTests
    {
        /// <summary>
        /// The message the licence check shows: the question box starts with it, and the status bar
        /// holds exactly this text.
        /// </summary>
        private const string NoKey = "The trial has expired or there are no valid license keys.";

        [Fact]
        public void OnANewDatabaseWithNoKeyTheMainWindowStaysLockedAndSaysWhy()
        {
            // Starts its own main window, disposed at the end, instead of sharing the other
            // class's fixture.
            using (var m = new MainWindowFixture(false))
            {
                // Asked to open the License Manager, the administrator (no password on a new
                // database) opens it and closes it with no key entered.
                Answer(m, "Yes");
                Form login = Open<Valrovio.VisualFramework.Forms.frmAdminLogin>(m);
                // The login's accept button, with the password left empty.
                m.Ui(() => ((Button)login.AcceptButton).PerformClick());
                Form manager = Open<Valrovio.VisualFramework.Components.frmTrialRegistration>(m);
                m.Ui(() => ((Button)manager.CancelButton).PerformClick());
                // The licence is still invalid: the window is locked, says why and asks again.
                Answer(m, "No");
                // After the second answer, the status bar holds the message, the form is marked
                // locked, New Appointment is disabled and nobody is logged in.
                Assert.Equal(NoKey, m.Ui(() => m.Field<DevExpress.XtraBars.BarStaticItem>("barStatusPanel").Caption));
                Assert.True(m.Field<bool>("_bFormLocked"));
                Assert.False(m.Ui(() => m.Field<DevExpress.XtraBars.BarButtonItem>("menuNewAppointment").Enabled));
                Assert.False(m.Ui(() => m.Field<Valrovio.VisualFramework.Components.UserLoginManager>("userLoginManager1").IsLoggedIn));
            }
        }

        [Fact]
        public void ALayoutSavedOnExitIsBackWhenTheMainWindowNextLoads()
        {
            // The layout file lies in the roaming application data folder and is named from two
            // configuration values; it is deleted in finally so it does not carry into later
            // starts.
            string file = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\" + Globals.Gl.Get("APP.APPLICATIONDATAPATH") + "\\" + Globals.Gl.Get("APP.CONDENSEDTITLE") + "layout.xml";
            try
            {
                using (var first = new MainWindowFixture())
                {
                    // Shows the search results panel and floats the calendar panel, so the saved
                    // layout differs from the start in two ways.
                    first.Ui(() => first.Field<DevExpress.XtraBars.Docking.DockPanel>("dockClientSearchResults").Show());
                    first.Ui(() => first.Field<DevExpress.XtraBars.Docking.DockPanel>("dockCalendar").Dock = DevExpress.XtraBars.Docking.DockingStyle.Float); // dragged out by its caption
                    first.Call("SaveBarManagerLayout"); // what File > Exit saves before the program ends
                }
                using (var next = new MainWindowFixture())
                {
                    var results = next.Field<DevExpress.XtraBars.Docking.DockPanel>("dockClientSearchResults");
                    // The next window restores the saved layout: the results panel is visible as a
                    // direct child of the form, and the calendar is still floating.
                    Assert.Equal(DevExpress.XtraBars.Docking.DockVisibility.Visible, next.Ui(() => results.Visibility));
                    Assert.Same(next.Form, next.Ui(() => results.Parent));
                    Assert.Equal(DevExpress.XtraBars.Docking.DockingStyle.Float, next.Ui(() => next.Field<DevExpress.XtraBars.Docking.DockPanel>("dockCalendar").Dock));
                }
            }
            finally
            {
                System.IO.File.Delete(file);
            }
        }

        private static T Open<T>(MainWindowFixture m) where T : Form
        {
            T form = null;
            // Waits for the first visible form of the type, naming the type in the wait's
            // description.
            MainWindowFixture.Wait(() => (form = m.Ui(() => Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible))) != null, typeof(T).Name);
            return form;
        }

        /// <summary>Answers the program's question (that there is no valid key) with the button named.</summary>
        private static void Answer(MainWindowFixture m, string button)
        {
            Form question = null;
            // Waits for a visible message box, recognised by its type name.
            MainWindowFixture.Wait(() => (question = m.Ui(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "MessageBoxForm"))) != null, "the program's question");
            // The message is the box's non-public msgbox_text field, read by reflection, and it
            // must start with the no-key text.
            Assert.StartsWith(NoKey, m.Ui(() => (string)question.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(question)));
            m.Ui(() => question.Controls.OfType<Button>().First(b => b.Text == button).PerformClick());
            // Waits for the box to close so the next step cannot find the same box again.
            MainWindowFixture.Wait(() => !m.Ui(() => question.Visible), "the question to close");
        }
    }
}
