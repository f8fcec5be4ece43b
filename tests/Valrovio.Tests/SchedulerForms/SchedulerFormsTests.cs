/*
 * Drives the Scheduler's forms, reports and wizards in-process against a database fixture that the
 * class shares. Each test then checks the resulting rows with count and lookup helpers that query
 * through Globals.Gl's connection string. Private fields and methods are reached by reflection
 * through Call and Field, so renaming one of them breaks a test only at run time. Tests that open
 * a modal dialog start a WinForms Timer before the blocking call. Its Tick runs on the same UI
 * thread inside the dialog's message loop, where it can read the dialog and close it. Inserted
 * rows stay in the shared database, so the tests count rows by names that no other test uses.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using global::Scheduler;
using Valrovio.Framework.Configuration;
using Valrovio.Framework.Database;
using Valrovio.Tests.Scheduler;
using Valrovio.VisualFramework.Forms;
using Xunit;

namespace Valrovio.Tests.SchedulerForms
{
    /// <summary>The Scheduler's forms doing their jobs against the SQL Server stand-in with the ScheduFlow schema.</summary>
    public class SchedulerFormsTests : IClassFixture<ScheduFlowDatabase>
    {
        /// <summary>
        /// Searches the given type, not target's runtime type, for public and non-public instance
        /// methods. A method declared on frmData or frmTableEditor is therefore reached by passing
        /// that base type. A missing name leaves GetMethod returning null, so Invoke fails with
        /// NullReferenceException. An exception thrown inside the method arrives wrapped in
        /// TargetInvocationException.
        /// </summary>
        private static object Call(object target, Type type, string method, params object[] args)
        {
            return type.GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
        }

        /// <summary>
        /// Looks only at the runtime type's own non-public instance fields, because GetField does
        /// not return private fields declared on a base class. A private field of frmData must be
        /// read through typeof(frmData), as the Table View test does.
        /// </summary>
        private static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
        }

        /// <summary>
        /// Converts the first value that DLookup returns. If that result is null, Convert.ToInt32
        /// gives 0 rather than throwing.
        /// </summary>
        private static int Id(string column, string table, string where)
        {
            return Convert.ToInt32(DatabaseLookup.DLookup(column, table, where, Globals.Gl.ConnectionString, null));
        }

        /// <summary>
        /// The where text is pasted into SQL, so literals carry their own quotes; "1 = 1" counts
        /// every row. The table argument may also be a join expression, as the group test passes.
        /// </summary>
        private static int Count(string table, string where)
        {
            return DatabaseLookup.DCount(table, where, Globals.Gl.ConnectionString);
        }

        /// <summary>Adds a record through frmData (as its Add button does), fills it in the vertical grid and saves it.</summary>
        private static void AddAndSave(frmData form, params string[] fieldsAndValues)
        {
            // Showing the form raises its Load before a record is added, so the add acts on a
            // loaded form.
            form.Show();
            Call(form, typeof(frmData), "AddRecord");
            var grid = form.VGridControlValidated;
            // Reads the arguments as name/value pairs. For example, ("resource_name", "Exam Room
            // 2") sets one cell of the focused record. An odd count throws
            // IndexOutOfRangeException on the last name.
            for (int i = 0; i < fieldsAndValues.Length; i += 2)
                grid.SetCellValue(grid.GetRowByFieldName(fieldsAndValues[i]), grid.FocusedRecord, fieldsAndValues[i + 1]);
            // Save is declared on frmData, so it is found through that type rather than through
            // the derived form.
            Call(form, typeof(frmData), "Save");
        }

        [Fact]
        public void FrmResourcesAddsACalendar()
        {
            // Stores a Calendars limit of 5 in the datalicenses setting, so the add is checked
            // against a known plan limit.
            new DBAppSettings(Globals.Gl.ConnectionString).SaveSetting("datalicenses", "{\"Calendars\":5}");
            using (frmResources form = new frmResources(false))
                AddAndSave(form, "resource_name", "Exam Room 2");
            // Also requires resource_inactive = 0, which the form must set because the test fills
            // only the name.
            Assert.Equal(1, Count("resource", "resource_name = 'Exam Room 2' AND resource_inactive = 0"));
        }

        [Fact]
        public void FrmImportAddsCalendarsOnlyUpToThePlanLimit()
        {
            // Sets the limit to the active count plus two. With 3 active calendars the limit is 5,
            // so only two of the three imported rows fit.
            new DBAppSettings(Globals.Gl.ConnectionString).SaveSetting("datalicenses", "{\"Calendars\":" + (Count("resource", "resource_inactive = 0") + 2) + "}");
            string file = System.IO.Path.GetTempFileName();
            // The first line names the column; the three lines after it are the rows to import.
            System.IO.File.WriteAllLines(file, new[] { "resource_name", "Imported 1", "Imported 2", "Imported 3" });
            string told = null;
            // A System.Windows.Forms.Timer ticks on the UI thread, so it still fires while Import
            // blocks in a modal message box.
            using (Timer timer = new Timer { Interval = 100 })
            using (frmImport form = new frmImport(Globals.Gl.GetConfiguration(), new System.Collections.Hashtable { { "Resource", new SchedulerDataSetUnfiltered.resourceDataTable() } }))
            {
                // Closes the first modal form it finds and records its caption. The timer keeps
                // running, so each later dialog is closed too and told holds the last caption.
                timer.Tick += (s, e) =>
                {
                    foreach (Form open in Application.OpenForms)
                        if (open.Modal) { told = open.Text; open.Close(); return; }
                };
                timer.Start();
                // Import returns how many rows it added, so 2 shows the third row was refused.
                Assert.Equal(2, form.Import("Resource", file));
            }
            System.IO.File.Delete(file);
            Assert.Equal("Limit Exceeded", told); // the calendars form's message
            // Confirms the refused third row never reached the table.
            Assert.Equal(0, Count("resource", "resource_name = 'Imported 3'"));
        }

        [Fact]
        public void FrmLabelRenamesAndAddsLabelsAndSavesNoRowLeftBlank()
        {
            using (frmLabel form = new frmLabel(false))
            {
                form.Show();
                // grid and btnNew are private fields of frmLabel, read through the runtime type.
                var grid = Field<DataGridView>(form, "grid");
                var add = Field<Button>(form, "btnNew");
                // Single throws unless exactly one row reads "Must Attend", so the rename targets
                // a known existing label.
                grid.Rows.Cast<DataGridViewRow>().Single(r => Equals(r.Cells["label_displayname"].Value, "Must Attend")).Cells["label_displayname"].Value = "Urgent";
                // The test types into CurrentCell right after the click, so the button is expected
                // to move the current cell to the added row.
                add.PerformClick();
                grid.CurrentCell.Value = "Walk-in";
                add.PerformClick();
                grid.CurrentCell.Value = ""; // a row whose cell is entered and left with nothing typed (Mono's grid stores "")
                // Save is declared on frmTableEditor and returns whether saving succeeded.
                Assert.True((bool)Call(form, typeof(frmTableEditor), "Save"));
            }
            Assert.Equal(1, Count("label", "label_displayname = 'Urgent'"));
            Assert.Equal(1, Count("label", "label_displayname = 'Walk-in'"));
            // The row left with an empty value must be stored neither as NULL nor as an empty
            // string.
            Assert.Equal(0, Count("label", "label_displayname IS NULL OR label_displayname = ''"));
        }

        [Fact]
        public void AddClientOpensOnANewClientAndTheDeleteKeyRemovesARowAdded()
        {
            // Counts every client before the form opens, as the base for the row arithmetic after
            // the delete.
            int clients = Count("client", "1 = 1"), rowsLeft = 0;
            Exception thrown = null;
            using (Timer timer = new Timer { Interval = 100 })
            using (frmClients form = new frmClients(true, true, true, true, true))
            {
                // Runs inside ShowDialogWithPermission's modal loop, which begins only after this
                // handler is attached.
                timer.Tick += (s, e) =>
                {
                    // Stopping first makes the handler run once, even though its work pumps
                    // messages.
                    timer.Stop();
                    // An exception escaping a Tick would surface through
                    // Application.ThreadException instead of this test, so it is kept and asserted
                    // after the dialog closes.
                    try
                    {
                        var grid = Field<DataGridView>(form, "grid");
                        // The form opens on a new client row, so CurrentCell is that row's name
                        // cell.
                        grid.CurrentCell.Value = "Grace Hopper";
                        // Adds a second, empty row, which becomes CurrentRow and is the one
                        // selected for deletion.
                        Field<Button>(form, "btnNew").PerformClick();
                        grid.ClearSelection();
                        grid.CurrentRow.Selected = true;
                        // Calls DataGridView's non-public Delete-key handling as a key press
                        // would, removing the selected row.
                        typeof(DataGridView).GetMethod("ProcessDeleteKey", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { Keys.Delete });
                        // With 4 clients before, the expected count is 5: the existing clients
                        // plus the named one, with the empty row gone.
                        rowsLeft = grid.Rows.Count;
                        Call(form, typeof(frmTableEditor), "Save");
                    }
                    catch (Exception ex)
                    {
                        thrown = ex;
                    }
                    form.DialogResult = DialogResult.Abort; // closes with no question
                };
                timer.Start();
                // Blocks until the Tick sets DialogResult, which ends the modal loop.
                form.ShowDialogWithPermission(null);
            }
            Assert.Null(thrown);
            Assert.Equal(clients + 1, rowsLeft);
            Assert.Equal(clients + 1, Count("client", "1 = 1"));
            Assert.Equal(1, Count("client", "client_name = 'Grace Hopper'"));
        }

        [Fact]
        public void FrmResourcesSearchGoesToTheCalendarChosen()
        {
            // Both calendars are inserted directly, so the search's look-up must pick them up from
            // the database when the form loads.
            DatabaseCommands.RunCommand("INSERT INTO resource (resource_name) VALUES ('Search A'); INSERT INTO resource (resource_name) VALUES ('Search B')", Globals.Gl.ConnectionString);
            using (frmResources form = new frmResources(false))
            {
                form.Show();
                // The Search drop-down lists its look-up's rows by DisplayMember; the one chosen gives its ValueMember.
                var look = (DevExpress.XtraEditors.Repository.RepositoryItemLookUpEditBase)form.BarSearch.Edit;
                // Single throws unless exactly one look-up row shows "Search B".
                DataRowView chosen = ((BindingSource)look.DataSource).Cast<DataRowView>().Single(r => (string)r[look.DisplayMember] == "Search B");
                // Setting the value member is what choosing the entry does, and it moves the
                // form's binding source to that record.
                form.BarSearch.EditValue = chosen[look.ValueMember];
                Assert.Equal("Search B", ((DataRowView)form.FormBindingSource.Current)["resource_name"]);
            }
        }

        [Fact]
        public void FrmResourcesTableViewShowsTheCalendarsInAGrid()
        {
            DatabaseCommands.RunCommand("INSERT INTO resource (resource_name) VALUES ('Table Room')", Globals.Gl.ConnectionString);
            Exception thrown = null; // what a handler throws while the grid's window is made ends the program
            // Application.ThreadException is static, so the handler must be removed in finally to
            // keep it out of later tests.
            System.Threading.ThreadExceptionEventHandler caught = (s, e) => thrown = e.Exception;
            Application.ThreadException += caught;
            try
            {
                using (frmResources form = new frmResources(false))
                {
                    form.Show();
                    ((DevExpress.XtraBars.BarEditItem)typeof(frmData).GetField("barEditItemView", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form)).EditValue = "Table View";
                    // Lets the queued messages run so the grid's window is created and filled
                    // before it is inspected.
                    Application.DoEvents();
                    var view = (DevExpress.XtraGrid.Views.Grid.GridView)form.GridControlValidated.Views[0];
                    Assert.True(form.GridControlValidated.Visible);
                    // Reads resource_name from every grid row, since the inserted row's position
                    // is not fixed.
                    Assert.Contains("Table Room", Enumerable.Range(0, view.RowCount).Select(i => view.GetRowCellValue(i, "resource_name")));
                }
            }
            finally
            {
                Application.ThreadException -= caught;
            }
            // Checked after unhooking, so a handler exception raised during the view switch fails
            // the test.
            Assert.Null(thrown);
        }

        [Fact]
        public void FrmUserAddsAUserInTheAdministratorsGroup()
        {
            using (frmUser form = new frmUser(false))
                AddAndSave(form, "user_username", "bob", "user_password", "secret");
            // The test sets only username and password, so the group id and inactive flag checked
            // here come from the form's defaults.
            Assert.Equal(1, Count("[user]", "user_username = 'bob' AND user_password = 'secret' AND user_group_id = 1000 AND user_inactive = 0"));
        }

        [Fact]
        public void FrmAppointmentTemplatesAddsATemplateOfAnHour()
        {
            using (frmAppointmentTemplates form = new frmAppointmentTemplates(false))
                AddAndSave(form, "drag_appointment_name", "Check-up", "drag_appointment_subject", "Annual check-up");
            // The duration is never set by the test, so 60 must come from the form's default for a
            // new template.
            Assert.Equal(1, Count("dragdropappointments", "drag_appointment_name = 'Check-up' AND drag_appointment_subject = 'Annual check-up' AND drag_appointment_duration = 60"));
        }

        [Fact]
        public void FrmGroupGivesANewGroupViewPermissionOnACalendar()
        {
            DatabaseCommands.RunCommand("INSERT INTO resource (resource_name) VALUES ('Front Room')", Globals.Gl.ConnectionString);
            // Looks up the new calendar's id to use as the permission's resource key.
            int resourceId = Id("resource_id", "resource", "resource_name = 'Front Room'");
            using (frmGroup form = new frmGroup())
            {
                form.Show();
                var groups = Field<DevExpress.XtraGrid.Views.Grid.GridView>(form, "gridViewGroup");
                var permissions = Field<DevExpress.XtraGrid.Views.Grid.GridView>(form, "gridViewResourcePermission");
                // AddNewRow focuses the new row, so FocusedRowHandle addresses it in the next
                // call.
                groups.AddNewRow();
                groups.SetRowCellValue(groups.FocusedRowHandle, "group_name", "Front Desk");
                permissions.AddNewRow(); // the new group's permission, saved with it in one Save
                permissions.SetRowCellValue(permissions.FocusedRowHandle, "resourcepermission_resource_id", resourceId);
                permissions.SetRowCellValue(permissions.FocusedRowHandle, "resourcepermission_allowview", true);
                groups.FocusedRowHandle = 0; // the user leaves the group
                // Save is looked up on frmGroup itself and returns whether it succeeded.
                Assert.True((bool)Call(form, typeof(frmGroup), "Save"));
            }
            Assert.Equal(1, Count("resourcepermission INNER JOIN [group] ON resourcepermission_group_id = group_group_id",
                "group_name = 'Front Desk' AND resourcepermission_resource_id = " + resourceId + " AND resourcepermission_allowview = 1"));
            // The test adds no system permission, so this row must be created by the save
            // alongside the group.
            Assert.Equal(1, Count("systempermission INNER JOIN [group] ON systempermission_group_id = group_group_id", "group_name = 'Front Desk'"));
            // Sums both tables' rows keyed to group -1, so a leftover in either one fails the
            // check.
            Assert.Equal(0, Count("resourcepermission", "resourcepermission_group_id = -1") + Count("systempermission", "systempermission_group_id = -1"));
        }
    
        /// <summary>Two calendars with an appointment each tomorrow; only the second one has the client.</summary>
        private static string TwoAppointments(string prefix, out int clientId)
        {
            // Inserts B before A, so the reports' A-then-B order cannot come from insertion order
            // alone.
            string c = Globals.Gl.ConnectionString;
            DatabaseCommands.RunCommand("INSERT INTO resource (resource_name) VALUES ('" + prefix + " B'); INSERT INTO resource (resource_name) VALUES ('" + prefix + " A')", c);
            DatabaseCommands.RunCommand("INSERT INTO client (client_name) VALUES ('" + prefix + " Client')", c);
            int a = Id("resource_id", "resource", "resource_name = '" + prefix + " A'"), b = Id("resource_id", "resource", "resource_name = '" + prefix + " B'");
            clientId = Id("client_id", "client", "client_name = '" + prefix + " Client'");
            // The custom format gives, for example, "2025-04-02", which is pasted into the inserts
            // as a date literal.
            string day = DateTime.Today.AddDays(1).ToString("yyyy-MM-dd");
            // A's appointment, 09:00 to 10:00, has no client.
            DatabaseCommands.RunCommand("INSERT INTO appointment (appointment_type, appointment_starttime, appointment_endtime, appointment_subject, appointment_resource_id, appointment_status_id) VALUES (0, '" + day + " 09:00', '" + day + " 10:00', 'Checkup', " + a + ", 2)", c);
            // B's appointment, 11:00 to 12:00, is the only one that carries the client.
            DatabaseCommands.RunCommand("INSERT INTO appointment (appointment_type, appointment_starttime, appointment_endtime, appointment_subject, appointment_resource_id, appointment_client_id, appointment_status_id) VALUES (0, '" + day + " 11:00', '" + day + " 12:00', 'Cleaning', " + b + ", " + clientId + ", 2)", c);
            // Returns the ids as a comma list with A first, which is the form the report
            // constructors take.
            return a + "," + b;
        }

        [Fact]
        public void ScheduleByResourceReportListsTheAppointmentsUnderTheirCalendars()
        {
            string resources = TwoAppointments("Report", out int clientId);
            // The range is tomorrow to the day after, which holds both appointments.
            var report = new rptSchedulebyResource(resources, "", DateTime.Today.AddDays(1), DateTime.Today.AddDays(2));
            Assert.Equal(2, ((DataTable)report.DataSource).Rows.Count);
            string text = string.Join("\n", report.DocumentLines);
            // Expects A's heading, then a Checkup line, then any lines, then B's heading and a
            // Cleaning line with the client and Busy.
            Assert.Matches("Report A\\n.*Checkup.*\\n(.*\\n)*Report B\\n.*Cleaning.*Report Client.*Busy", text);
        }

        [Fact]
        public void ScheduleReportsKeepTheClientResourcesAndDatesAsked()
        {
            string resources = TwoAppointments("Filter", out int clientId);
            DateTime day = DateTime.Today.AddDays(1);
            // Filtering by the client leaves only B's Cleaning appointment.
            Assert.Equal(1, new rptScheduleByClient(resources, clientId.ToString(), day, day.AddDays(1)).RowCount);
            // Passes only A's id, the first item of the list, so only its appointment counts.
            Assert.Equal(1, new rptScheduleByNone(resources.Split(',')[0], "", day, day.AddDays(1)).RowCount);
            // A range starting the day after the appointments returns no rows.
            Assert.Equal(0, new rptAppointmentDetailsList(resources, "", day.AddDays(1), day.AddDays(2)).RowCount);
        }

        [Fact]
        public void BirthdayListTakesBirthdaysInTheRangeAcrossTheNewYear()
        {
            string c = Globals.Gl.ConnectionString;
            DatabaseCommands.RunCommand("INSERT INTO client (client_name, client_birthdate) VALUES ('Born Dec 30', '1980-12-30')", c);
            DatabaseCommands.RunCommand("INSERT INTO client (client_name, client_birthdate) VALUES ('Born Jan 2', '1990-01-02')", c);
            DatabaseCommands.RunCommand("INSERT INTO client (client_name, client_birthdate) VALUES ('Born Jun 1', '1985-06-01')", c);
            // The range 28 Dec to 3 Jan crosses the new year. It takes the 30 Dec and 2 Jan
            // birthdays and leaves out 1 June, whatever the birth year.
            var report = new rptClientBirthdayList("", new DateTime(2026, 12, 28), new DateTime(2027, 1, 3));
            string text = string.Join("\n", report.DocumentLines);
            // Checked before the order test, because IndexOf returns -1 for a missing name.
            Assert.Equal(2, report.RowCount);
            Assert.True(text.IndexOf("Born Jan 2") < text.IndexOf("Born Dec 30"), text); // in calendar order of the birthday
        }
    
        [Fact]
        public void FrmScheduleReportPreviewsTheAppointmentsOfTheCheckedCalendars()
        {
            TwoAppointments("Preview", out int clientId);
            DateTime day = DateTime.Today.AddDays(1);
            Globals.Gl.IsAdminLoggedIn = true; // the administrator sees every calendar
            string shown = null;
            using (frmScheduleReport form = new frmScheduleReport("Resource"))
            using (Timer timer = new Timer { Interval = 100 })
            {
                // Load must run first, because it replaces whatever the calendar list held.
                form.Show(); // Load fills the calendars and checks them all
                // Choosing Custom makes the popup's start and end dates the report's range.
                Field<DevExpress.XtraEditors.RadioGroup>(form, "radioDateRange").EditValue = "Custom";
                var range = Field<Valrovio.VisualFramework.Controls.PopupDateRange>(form, "popupDateRange1");
                // Start and end are both tomorrow, the day the two appointments fall on.
                range.StartDate = day;
                range.EndDate = day;
                timer.Tick += (s, e) =>
                {
                    foreach (Form open in Application.OpenForms)
                        if (open != form && open.Modal) { shown = open.Text + "\n" + string.Join("\n", open.Controls.Cast<Control>().Select(c => c.Text)); open.Close(); return; }
                };
                timer.Start();
                // PrintReport takes false here; its preview opens modally and the Tick closes it.
                Call(form, typeof(frmScheduleReport), "PrintReport", false);
            }
            Assert.Matches("Print Preview(.*\\n)*Preview A\\n.*Checkup(.*\\n)*Preview B\\n.*Cleaning", shown);
        }
    
        [Fact]
        public void FrmMobileUserWizardSavesANewMobileUser()
        {
            // Uses an id taken from the machine's own list, so the time-zone lookup can hold it.
            string zone = TimeZoneInfo.GetSystemTimeZones().First().Id;
            using (frmMobileUserWizard form = new frmMobileUserWizard(new Valrovio.VisualFramework.Components.ConnectionManager()))
            {
                form.Show(); // Load fills the groups, calendars and users
                var wizard = Field<Valrovio.VisualFramework.Controls.Wizard.Wizard>(form, "wizardMobileUsers");
                // cmdNext is a private field of the Wizard control, not of the form.
                var next = Field<Button>(wizard, "cmdNext");
                // The first Next moves on to the page with the new-or-existing choice.
                next.PerformClick();
                Field<DevExpress.XtraEditors.RadioGroup>(form, "radioNewOrExistingUser").SelectedIndex = 0; // a new mobile user
                next.PerformClick();
                Assert.True(next.Enabled); // the user page lets the user go on
                Field<DevExpress.XtraEditors.TextEdit>(form, "txtDisplayName").EditValue = "mobile";
                Field<DevExpress.XtraEditors.TextEdit>(form, "txtPassword").EditValue = "secret";
                // Sets the group id directly rather than picking it in the drop-down.
                Field<DevExpress.XtraEditors.LookUpEdit>(form, "lookUpEditGroup").EditValue = 1000;
                Field<DevExpress.XtraEditors.LookUpEdit>(form, "timeZoneLookupEdit1").EditValue = zone;
                foreach (string editor in new[] { "txtDisplayName", "txtPassword", "lookUpEditGroup", "timeZoneLookupEdit1" })
                    Field<Control>(form, editor).DataBindings[0].WriteValue(); // as leaving each editor does
                // The last Next, on the filled user page, saves the user, so the row exists once
                // the form is disposed.
                next.PerformClick();
            }
            Assert.Equal(1, Count("[user]", "user_username = 'mobile' AND user_password = 'secret' AND user_group_id = 1000 AND user_timezone = '" + zone + "'"));
        }

        [Fact]
        public void FrmDataConfigurationWizardSavesTheResourcesAddedOnFinish()
        {
            using (frmDataConfigurationWizard form = new frmDataConfigurationWizard())
            {
                form.Show();
                // resourceBindingSource is private to the wizard form, read through its runtime
                // type.
                var resources = Field<BindingSource>(form, "resourceBindingSource");
                resources.CurrencyManager.AddNew(); // the resource page's navigator Append
                ((DataRowView)resources.Current)["resource_name"] = "Hygienist";
                // Calls the finish page's handler with null sender and arguments, as moving on
                // from that page would.
                Call(form, typeof(frmDataConfigurationWizard), "wizardPageFinish_CloseFromNext", null, null);
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
            Assert.Equal(1, Count("resource", "resource_name = 'Hygienist'"));
        }

        [Fact]
        public void ControlPersistenceKeepsAControlUnderTheAliasItIsRegisteredWith()
        {
            // A fresh folder per run keeps the XML file of an earlier run from being read back.
            string folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            using (Form form = new Form())
            {
                TextBox note = new TextBox { Name = "textNote", Text = "front desk" };
                form.Controls.Add(note);
                var database = new Valrovio.VisualFramework.Configuration.DBControlPersistence(form, Globals.Gl.ConnectionString);
                // The control is found by its Name, "textNote", and saved under the alias, not
                // under its own name.
                database.addPersistControl("textNote", "wizard.textNote");
                database.saveConfiguration();
                // The database persistence writes the alias as an application setting, so
                // DBAppSettings reads it back directly.
                Assert.Equal("front desk", new DBAppSettings(Globals.Gl.ConnectionString).GetSetting("wizard.textNote", null));
                var file = new Valrovio.VisualFramework.Configuration.XMLControlPersistence(form, folder, "persistence.config");
                file.addPersistControl("textNote", "preferences.textNote");
                file.saveConfiguration();
                // Clearing the text shows that getConfiguration restores it from the file.
                note.Text = "";
                file.getConfiguration();
                Assert.Equal("front desk", note.Text);
                Assert.Equal("front desk", file.getsetting("preferences.textNote", null));
            }
        }

        [Fact]
        public void FrmStartupWizardConnectReachesTheServerAndUnlocksTheNextSteps()
        {
            // Value is the live configuration, so these writes change Globals.Gl for everything
            // until the finally block restores them.
            var values = Globals.Gl.GetConfiguration().Value;
            object home = values["APP.LOCALAPPLICATIONDATAPATH"], instance = values["DB.INSTANCENAME"];
            string folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            values["APP.LOCALAPPLICATIONDATAPATH"] = folder; // the wizard reads the server's address from the local settings there
            // Takes the port from the connection string's data source. For example, "host,14330"
            // gives "14330", so the instance becomes "INST,14330". A data source without a comma
            // throws IndexOutOfRangeException.
            values["DB.INSTANCENAME"] = instance + "," + new System.Data.SqlClient.SqlConnectionStringBuilder(Globals.Gl.ConnectionString).DataSource.Split(',')[1]; // and no port: the stand-in's
            try
            {
                // Builds the same local settings path and file name that the wizard reads under
                // the swapped data path.
                var local = new XMLAppSettings(folder + "\\" + Globals.Gl.Get("APP.APPLICATIONDATAPATH"), Globals.Gl.Get("APP.CONDENSEDTITLE") + ".config");
                // Only the first and fourth parts of the address are saved here.
                local.SaveSetting("numericIPFirst", "127");
                local.SaveSetting("numericIPFourth", "1");
                using (frmStartupWizard form = new frmStartupWizard())
                {
                    form.Show();
                    Field<Button>(form, "cmdConnect").PerformClick(); // no admin password is stored yet, so no login is asked
                    // Both buttons being enabled shows that the connection succeeded.
                    Assert.True(Field<Button>(form, "cmdSetAdminPasword").Enabled);
                    Assert.True(Field<Button>(form, "cmdStartScheduler").Enabled);
                }
            }
            finally
            {
                // Restores both swapped values whether or not the test passed, since later tests
                // share Globals.Gl.
                values["APP.LOCALAPPLICATIONDATAPATH"] = home;
                values["DB.INSTANCENAME"] = instance;
                // The recursive delete removes the settings file written under the folder.
                System.IO.Directory.Delete(folder, true);
            }
        }
    }
}
