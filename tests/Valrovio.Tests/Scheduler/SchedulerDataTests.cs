/*
 * Checks the Scheduler's typed datasets, table adapters and stored procedures against a new
 * database that each test creates from the ScheduFlow.sql script found at the solution root. The
 * constructor points Globals.Gl.ConnectionString at that database, and each adapter calls
 * InitializeGlobals before its Fill or Update. CheckUpdates calls sp_CheckUpdates for a check time
 * and for per-table change counts; the tests take a baseline time, make their changes and then ask
 * for the counts since that time. AddAppointment builds an appointment row that the caller saves,
 * while AddResource saves its row at once and returns the new id.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Scheduler;
using Valrovio.Tests.Database;
using Xunit;

namespace Valrovio.Tests.Scheduler
{
    /// <summary>Each test on a new database made by 004's ScheduFlow.sql in the SQL Server stand-in.</summary>
    [Collection("SqlServer")]
    public class SchedulerDataTests
    {
        /// <summary>
        /// xUnit builds one instance per test, so each test gets its own database, named with a new
        /// GUID. Globals.Gl.ConnectionString is a single shared value, which is why these tests run
        /// one at a time in the "SqlServer" collection.
        /// </summary>
        public SchedulerDataTests(SqlServerFixture server)
        {
            // Walks up from the test's base directory until Valrovio.sln is found; past the root,
            // GetDirectoryName returns null and Path.Combine throws.
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!System.IO.File.Exists(System.IO.Path.Combine(root, "Valrovio.sln"))) root = System.IO.Path.GetDirectoryName(root);
            Globals.Gl.ConnectionString = server.NewDatabase("ScheduFlow" + Guid.NewGuid().ToString("N"),
                System.IO.File.ReadAllText(System.IO.Path.Combine(root, "004_Scheduler", "Database", "ScheduFlow.sql")));
        }

        /// <summary>Runs sp_CheckUpdates the way frmMain.CheckForUpdates does: first the new check time, then counts per table.</summary>
        private static Dictionary<string, int> CheckUpdates(DateTime since, out DateTime lastChecked)
        {
            // Table names from every result set after the first end up in this one dictionary; a
            // name reported twice makes Add throw.
            Dictionary<string, int> counts = new Dictionary<string, int>();
            using (SqlConnection connection = new SqlConnection(Globals.Gl.ConnectionString))
            {
                connection.Open();
                SqlCommand command = new SqlCommand("sp_CheckUpdates", connection) { CommandType = CommandType.StoredProcedure };
                command.Parameters.AddWithValue("@CheckSinceDateTime", since);
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    // The first result set must hold a row, or the test fails here.
                    Assert.True(reader.Read());
                    // Handed back to the caller as the baseline for the next CheckUpdates call.
                    lastChecked = (DateTime)reader["LastDateTimeChecked"];
                    // NextResult skips the check-time set, and the loop then reads each remaining
                    // set row by row.
                    while (reader.NextResult())
                        while (reader.Read()) counts.Add((string)reader["TableName"], (int)reader["CountRecords"]);
                }
            }
            return counts;
        }

        /// <summary>
        /// The nullable columns are set through the indexer so callers can pass DBNull.Value for
        /// resource and client. End is start plus one hour, with label 1 and status 2. The row is
        /// only added to the table; the caller's adapter Update saves it.
        /// </summary>
        private static SchedulerDataSet.appointmentRow AddAppointment(SchedulerDataSet data, string subject, DateTime start, object resourceId, object clientId)
        {
            SchedulerDataSet.appointmentRow row = (SchedulerDataSet.appointmentRow)data.appointment.NewRow();
            row.appointment_guid = Guid.NewGuid();
            row.appointment_type = 0;
            row.appointment_starttime = start;
            row.appointment_endtime = start.AddHours(1);
            row["appointment_subject"] = subject;
            row["appointment_label_id"] = 1;
            row["appointment_status_id"] = 2;
            row["appointment_resource_id"] = resourceId;
            row["appointment_client_id"] = clientId;
            data.appointment.Rows.Add(row);
            return row;
        }

        /// <summary>
        /// Saved through the unfiltered dataset's adapter at once. The id is read from the row
        /// after Update, so the cast throws if the insert did not write the generated key back.
        /// </summary>
        private static int AddResource(string name)
        {
            SchedulerDataSetUnfiltered data = new SchedulerDataSetUnfiltered();
            DataRow row = data.resource.NewRow();
            row["resource_name"] = name;
            data.resource.Rows.Add(row);
            var adapter = new global::Scheduler.SchedulerDataSetUnfilteredTableAdapters.resourceTableAdapter();
            adapter.InitializeGlobals();
            adapter.Update(data.resource);
            return (int)row["resource_id"];
        }

        [Fact]
        public void AnInsertedAppointmentIsReadBackAndReportedAsChanged()
        {
            // Only the check time is used: it is the baseline for counting the insert below.
            CheckUpdates(new DateTime(1970, 1, 1), out DateTime since);
            SchedulerDataSet data = new SchedulerDataSet();
            var adapter = new global::Scheduler.SchedulerDataSetTableAdapters.appointmentTableAdapter();
            adapter.InitializeGlobals();
            SchedulerDataSet.appointmentRow row = AddAppointment(data, "Check-up", new DateTime(2026, 3, 2, 9, 30, 0), DBNull.Value, DBNull.Value);
            adapter.Update(data.appointment);

            // A positive id shows that the adapter wrote the database's generated key back into
            // the row.
            Assert.True(row.appointment_id > 0);
            SchedulerDataSet reread = new SchedulerDataSet();
            adapter.InitializeGlobals();
            adapter.Fill(reread.appointment);
            SchedulerDataSet.appointmentRow found = reread.appointment.FindByappointment_id(row.appointment_id);
            Assert.Equal(row.appointment_guid, found.appointment_guid);
            Assert.Equal("Check-up", found["appointment_subject"]);
            Assert.Equal(new DateTime(2026, 3, 2, 9, 30, 0), found.appointment_starttime);
            // AddAppointment never sets appointment_created_tm, so a value on re-read comes from
            // the database.
            Assert.False(found.IsNull("appointment_created_tm"));

            Dictionary<string, int> counts = CheckUpdates(since, out _);
            // The procedure reports twelve tables; "label" is 0 because nothing touched labels
            // after the baseline.
            Assert.Equal(12, counts.Count);
            Assert.True(counts["appointment"] >= 1);
            Assert.Equal(0, counts["label"]);
        }

        [Fact]
        public void AnEditedResourceIsSavedAndReportedButNotAsDeleted()
        {
            // Created before the baseline is taken, so the counts that follow see only the rename.
            int id = AddResource("Room 1");
            CheckUpdates(new DateTime(1970, 1, 1), out DateTime since);
            SchedulerDataSetUnfiltered data = new SchedulerDataSetUnfiltered();
            var adapter = new global::Scheduler.SchedulerDataSetUnfilteredTableAdapters.resourceTableAdapter();
            adapter.InitializeGlobals();
            adapter.Fill(data.resource);
            data.resource.Rows.Find(id)["resource_name"] = "Room 2";
            // Update returns the number of rows affected: exactly one edited row.
            Assert.Equal(1, adapter.Update(data.resource));

            // Read back through the filtered SchedulerDataSet adapter, which must still return the
            // renamed resource with resource_inactive false.
            SchedulerDataSet reread = new SchedulerDataSet();
            var filtered = new global::Scheduler.SchedulerDataSetTableAdapters.resourceTableAdapter();
            filtered.InitializeGlobals();
            filtered.Fill(reread.resource);
            Assert.Equal("Room 2", reread.resource.Rows.Find(id)["resource_name"]);
            Assert.Equal(false, reread.resource.Rows.Find(id)["resource_inactive"]);
            Dictionary<string, int> counts = CheckUpdates(since, out _);
            Assert.Equal(1, counts["resource"]);
            Assert.Equal(0, counts["resource_delete"]);
        }

        [Fact]
        public void ADeleteIsReportedAndAChangeToADeletedAppointmentIsAConcurrencyError()
        {
            // Two datasets act as two users holding copies of the same row.
            SchedulerDataSet mine = new SchedulerDataSet(), theirs = new SchedulerDataSet();
            var adapter = new global::Scheduler.SchedulerDataSetTableAdapters.appointmentTableAdapter();
            adapter.InitializeGlobals();
            int id = AddAppointment(mine, "Shared", new DateTime(2026, 3, 3, 8, 0, 0), DBNull.Value, DBNull.Value).appointment_id;
            adapter.Update(mine.appointment);
            // The id is taken again from the single row after Update, which holds the key the
            // database assigned.
            id = mine.appointment.Rows.Cast<SchedulerDataSet.appointmentRow>().Single().appointment_id;
            adapter.Fill(theirs.appointment);
            // Baseline taken after the insert, so only the delete below is counted.
            CheckUpdates(new DateTime(1970, 1, 1), out DateTime since);

            theirs.appointment.FindByappointment_id(id).Delete();
            adapter.Update(theirs.appointment);
            mine.appointment.FindByappointment_id(id)["appointment_subject"] = "Moved";

            // The other copy's delete makes this update affect no row, and the data adapter throws
            // DBConcurrencyException.
            Assert.Throws<DBConcurrencyException>(() => adapter.Update(mine.appointment));
            Assert.Equal(1, CheckUpdates(since, out _)["appointment_delete"]);
        }

        [Fact]
        public void BuiltInRowsAndTemplatesAreServed()
        {
            SchedulerDataSet data = new SchedulerDataSet();
            var groups = new global::Scheduler.SchedulerDataSetTableAdapters.groupTableAdapter();
            var systempermissions = new global::Scheduler.SchedulerDataSetTableAdapters.systempermissionTableAdapter();
            var labels = new global::Scheduler.SchedulerDataSetTableAdapters.labelTableAdapter();
            var statuses = new global::Scheduler.SchedulerDataSetTableAdapters.statusTableAdapter();
            groups.InitializeGlobals(); systempermissions.InitializeGlobals(); labels.InitializeGlobals(); statuses.InitializeGlobals();
            groups.Fill(data.group);
            systempermissions.Fill(data.systempermission);
            labels.Fill(data.label);
            statuses.Fill(data.status);

            // The script supplies the built-in groups with ids 1000 to 1006.
            Assert.Equal(Enumerable.Range(1000, 7), data.group.Select(g => (int)g["group_group_id"]).OrderBy(i => i));
            DataRow guests = data.systempermission.Select("systempermission_group_id = 1001").Single();
            // Group 1001 may only view clients, not create, edit or delete them.
            Assert.Equal(new object[] { true, false, false, false }, new[] { "view", "create", "edit", "delete" }.Select(p => guests["systempermission_" + p + "clients"]));
            Assert.Equal("(None)", data.label.Single(l => (int)l["label_id"] == 0).label_displayname);
            Assert.Equal(System.Drawing.Color.Lime.ToArgb(), data.label.Single(l => (int)l["label_id"] == 1).label_color);
            Assert.Equal(4, data.status.Count);
            // GetSetting returns "0.0" when DB.VERSION is missing, so that case fails too.
            Assert.Equal("16.1", new Valrovio.Framework.Configuration.DBAppSettings(Globals.Gl.ConnectionString).GetSetting("DB.VERSION", "0.0"));

            // The template is saved with only a name; after Clear and Fill its 60-minute duration
            // can only come from the database.
            dsDragDropAppointments templates = new dsDragDropAppointments();
            DataRow template = templates.dragdropappointments.NewRow();
            template["drag_appointment_name"] = "Consultation";
            templates.dragdropappointments.Rows.Add(template);
            var templateAdapter = new global::Scheduler.dsDragDropAppointmentsTableAdapters.dragdropappointmentsTableAdapter();
            templateAdapter.InitializeGlobals();
            templateAdapter.Update(templates.dragdropappointments);
            templates.Clear();
            templateAdapter.Fill(templates.dragdropappointments);
            Assert.Equal(60.0, templates.dragdropappointments.Single()["drag_appointment_duration"]);
        }

        [Fact]
        public void ARecurringAppointmentIsExpandedIntoItsOccurrencesAndItsPatternRowStaysAsItWas()
        {
            dsSchedule search = new dsSchedule();
            dsSchedule.ScheduleRow pattern = (dsSchedule.ScheduleRow)search.Schedule.NewRow();
            pattern.appointment_type = 1;
            pattern.appointment_starttime = new DateTime(2027, 3, 1, 9, 0, 0);
            pattern.appointment_endtime = new DateTime(2027, 3, 1, 10, 0, 0);
            pattern.appointment_subject = "Physio";
            // Daily from 1 March 09:00 with an end date of 3 March 00:00; the expansion below
            // yields occurrences on the 1st, 2nd and 3rd.
            pattern.appointment_recurrenceinfo = "<RecurrenceInfo Start=\"2027-03-01T09:00:00\" End=\"2027-03-03T00:00:00\" Type=\"Daily\" Range=\"EndByDate\" />";
            search.Schedule.Rows.Add(pattern);
            // AcceptChanges sets the pattern row to Unchanged, so the last assertion shows that
            // the expansion did not modify it.
            search.Schedule.AcceptChanges();

            var expanded = global::Valrovio.DevExpressExtra.AppointmentExpansionHelper.ExpandRecurrence(search.Schedule, new DevExpress.XtraScheduler.TimeInterval(DateTime.MinValue, new DateTime(2027, 4, 1)));
            Assert.Equal(new[] { 1, 2, 3 }, expanded.Select(r => r.appointment_starttime.Day).ToArray());
            // An interval of exactly 2 March 09:00 to 10:00 matches one occurrence only.
            var exact = global::Valrovio.DevExpressExtra.AppointmentExpansionHelper.GetRecurrence(search.Schedule, new DevExpress.XtraScheduler.TimeInterval(new DateTime(2027, 3, 2, 9, 0, 0), new DateTime(2027, 3, 2, 10, 0, 0)));
            Assert.Equal(new DateTime(2027, 3, 2, 9, 0, 0), exact.Single().appointment_starttime);
            Assert.Equal(new DateTime(2027, 3, 1, 9, 0, 0), pattern.appointment_starttime);
            Assert.Equal(DataRowState.Unchanged, pattern.RowState);
        }

        [Fact]
        public void AppointmentsAreCountedPerResourceAndFoundByClient()
        {
            int a = AddResource("Counted A"), b = AddResource("Counted B");
            using (SqlConnection connection = new SqlConnection(Globals.Gl.ConnectionString))
            {
                connection.Open();
                SqlCommand command = new SqlCommand("INSERT INTO client (client_name) VALUES (@name); SELECT CAST(SCOPE_IDENTITY() AS int)", connection);
                command.Parameters.AddWithValue("@name", "Ann Lee");
                int client = (int)command.ExecuteScalar();
                SchedulerDataSet data = new SchedulerDataSet();
                DateTime day = new DateTime(2027, 5, 4, 9, 0, 0);
                // Resource a gets two appointments that day and b one; "later" is thirty days on,
                // outside the counting window.
                AddAppointment(data, "1", day, a, client);
                AddAppointment(data, "2", day.AddHours(2), a, DBNull.Value);
                AddAppointment(data, "3", day, b, DBNull.Value);
                AddAppointment(data, "later", day.AddDays(30), b, DBNull.Value);
                var adapter = new global::Scheduler.SchedulerDataSetTableAdapters.appointmentTableAdapter();
                adapter.InitializeGlobals();
                adapter.Update(data.appointment);

                AppointmentCountsDataSet counts = new AppointmentCountsDataSet();
                var countAdapter = new global::Scheduler.AppointmentCountsDataSetTableAdapters.AppointmentsByResourceCountsTableAdapter();
                countAdapter.InitializeGlobals();
                // The WHERE clause is appended to the adapter's select text, limiting counting to
                // the day from midnight to the next midnight.
                countAdapter.DataAdapter.SelectCommand.CommandText += " WHERE appointment_starttime >= @dtStart AND appointment_starttime <= @dtEnd";
                countAdapter.DataAdapter.SelectCommand.Parameters.AddWithValue("@dtStart", day.Date);
                countAdapter.DataAdapter.SelectCommand.Parameters.AddWithValue("@dtEnd", day.Date.AddDays(1));
                countAdapter.Fill(counts.AppointmentsByResourceCounts);
                // Rows are summed per resource, giving a = 2 and b = 1 even if a resource comes
                // back in several rows.
                Assert.Equal(2, counts.AppointmentsByResourceCounts.Where(r => (int)r["resource_id"] == a).Sum(r => (int)r["cntAppointments"]));
                Assert.Equal(1, counts.AppointmentsByResourceCounts.Where(r => (int)r["resource_id"] == b).Sum(r => (int)r["cntAppointments"]));

                dsSchedule search = new dsSchedule();
                var scheduleAdapter = new global::Scheduler.dsScheduleTableAdapters.ScheduleTableAdapter();
                scheduleAdapter.InitializeGlobals();
                // Only appointment "1" has this client, so Single expects exactly one row.
                scheduleAdapter.DataAdapter.SelectCommand.CommandText += " where appointment_client_id = " + client;
                scheduleAdapter.Fill(search.Schedule);
                dsSchedule.ScheduleRow found = search.Schedule.Single();
                Assert.Equal("Ann Lee", found["client_name"]);
                Assert.Equal("Counted A", found["resource_name"]);
                // "Confirmed" and "Busy" are the display names for label 1 and status 2, the fixed
                // ids AddAppointment assigns.
                Assert.Equal("Confirmed", found["label_displayname"]);
                Assert.Equal("Busy", found["status_displayname"]);
            }
        }
    }
}
