/*
 * Drives the calendar import and synchronisation forms against an iCalendar file in the temp
 * folder, which each test instance names through an environment variable and then clears. The
 * constructor builds a scheduler storage with one resource and the appointment column mappings, so
 * appointments the forms add land as rows of the data set's appointment table, which the tests
 * query. Message boxes the forms raise are answered by a timer while a button click runs.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.UI;
using Scheduler;
using Valrovio.Tests.VisualFramework;
using Valrovio.VisualFramework;
using Xunit;

namespace Valrovio.Tests.Outlook
{
    /// <summary>
    /// 003's Outlook import and synchronisation forms, run on a storage mapped to the Scheduler's appointment
    /// table as the main window maps it; the Outlook calendar is the iCalendar file the stand-in reads.
    /// </summary>
    public class OutlookTests : IDisposable
    {
        /// <summary>
        /// A new file name per test instance, since xUnit creates the class anew for each test, and
        /// Dispose removes the file.
        /// </summary>
        private readonly string calendar = Path.Combine(Path.GetTempPath(), "valrovio-outlook-" + Guid.NewGuid().ToString("N") + ".ics");
        private readonly SchedulerDataSet data = new SchedulerDataSet();
        private readonly SchedulerStorage storage = new SchedulerStorage();
        private readonly SchedulerControl control = new SchedulerControl();
        /// <summary>
        /// The start of the seven-day interval both forms are given; every event the tests create
        /// falls inside it.
        /// </summary>
        private static readonly DateTime Day = new DateTime(2026, 3, 2);

        public OutlookTests()
        {
            // The forms find the calendar file through this variable, and Dispose sets it back to
            // null.
            Environment.SetEnvironmentVariable("VALROVIO_OUTLOOK_CALENDAR", calendar);
            System.Data.DataRow resource = data.resource.NewRow();
            resource["resource_id"] = 1;
            resource["resource_name"] = "Dr. Smith";
            resource["resource_color"] = Color.LightBlue.ToArgb();
            data.resource.Rows.Add(resource);
            // OutlookId is carried in appointment_outlook_id, where the synchronisation test later
            // looks for the UID it exported.
            storage.Appointments.CustomFieldMappings.Add(new AppointmentCustomFieldMapping("OutlookId", "appointment_outlook_id"));
            AppointmentMappingInfo m = storage.Appointments.Mappings;
            m.AllDay = "appointment_allday"; m.AppointmentId = "appointment_id"; m.Description = "appointment_description";
            m.End = "appointment_endtime"; m.Label = "appointment_label_id"; m.Location = "appointment_location";
            m.RecurrenceInfo = "appointment_recurrenceinfo"; m.ReminderInfo = "appointment_reminderinfo";
            m.ResourceId = "appointment_resource_id"; m.Start = "appointment_starttime"; m.Status = "appointment_status_id";
            m.Subject = "appointment_subject"; m.Type = "appointment_type";
            storage.Resources.Mappings.Caption = "resource_name";
            storage.Resources.Mappings.Color = "resource_color";
            storage.Resources.Mappings.Id = "resource_id";
            // The data sources are attached only after all the mappings are set.
            storage.Resources.DataSource = data.resource;
            storage.Appointments.DataSource = data.appointment;
            control.Storage = storage;
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("VALROVIO_OUTLOOK_CALENDAR", null);
            File.Delete(calendar);
            control.Dispose();
        }

        /// <summary>
        /// Presses the given button of each message box that opens while the action runs.
        /// </summary>
        private static void AnswerMessageBoxes(DialogResult answer, Action action)
        {
            // A Windows Forms timer ticks on the UI thread only while messages are pumped, which a
            // message box's own modal loop does. That lets the tick run while action is blocked on
            // the box.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.GetType().Name == "MessageBoxForm").ToList())
                {
                    Button button = box.Controls.OfType<Button>().FirstOrDefault(b => b.DialogResult == answer);
                    // A box with no button for that result is closed by setting its DialogResult.
                    if (button != null) button.PerformClick(); else box.DialogResult = answer;
                }
            };
            timer.Start();
            // Disposing stops the timer, so boxes shown after the action go unanswered.
            try { action(); } finally { timer.Dispose(); }
        }

        private static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches all descendants; Single throws unless exactly one control has that name.
            return (T)parent.Controls.Find(name, true).Single();
        }

        private static string Event(string uid, DateTime start, string summary)
        {
            // Times are written in the floating form with no time zone, and each event lasts one
            // hour. The comma in LOCATION is escaped as iCalendar requires, and import is expected
            // to unescape it.
            return "BEGIN:VEVENT\r\nUID:" + uid + "\r\nDTSTART:" + start.ToString("yyyyMMdd'T'HHmmss") + "\r\nDTEND:" + start.AddHours(1).ToString("yyyyMMdd'T'HHmmss") +
                "\r\nSUMMARY:" + summary + "\r\nLOCATION:Room 1\\, east wing\r\nEND:VEVENT\r\n";
        }

        private void Synchronize()
        {
            // Each run opens a new form over the same storage and interval and answers OK to
            // whatever it reports.
            using (frmOutlookSynchronize form = new frmOutlookSynchronize(new TestConfiguration(), storage, control, new TimeInterval(Day, Day.AddDays(7))))
            {
                form.Show();
                AnswerMessageBoxes(DialogResult.OK, () => Find<SimpleButton>(form, "cmdSynchronize").PerformClick());
            }
        }

        [Fact]
        public void ImportAddsTheCalendarsEventsToTheAppointmentTable()
        {
            File.WriteAllText(calendar, "BEGIN:VCALENDAR\r\nVERSION:2.0\r\nX-WR-CALNAME:Calendar\r\n" +
                Event("a1", Day.AddHours(9), "Dentist") + Event("a2", Day.AddDays(1).AddHours(14), "Haircut") + "END:VCALENDAR\r\n");

            using (frmOutlookImport form = new frmOutlookImport(new TestConfiguration(), storage, control, new TimeInterval(Day, Day.AddDays(7))))
            {
                form.Show();
                // Imported appointments are assigned to resource 1, the only row in the resource
                // table.
                Find<AppointmentResourceEdit>(form, "appointmentResourceEdit1").ResourceId = 1;
                AnswerMessageBoxes(DialogResult.Yes, () => Find<SimpleButton>(form, "cmdImport").PerformClick());
            }

            // Rows are read sorted by start time: the first event starts at 9:00 on the first day
            // and the second at 14:00 the next day.
            var rows = data.appointment.Select("", "appointment_starttime");
            Assert.Equal(2, rows.Length);
            Assert.Equal(new object[] { "Dentist", "Haircut" }, rows.Select(r => r["appointment_subject"]));
            Assert.Equal(Day.AddDays(1).AddHours(14), rows[1]["appointment_starttime"]);
            Assert.Equal("Room 1, east wing", rows[0]["appointment_location"]);
            Assert.All(rows, r => Assert.Equal(1, r["appointment_resource_id"]));
        }

        [Fact]
        public void SynchronizeExportsTheRangeAndBringsBackAChangedEvent()
        {
            foreach (string subject in new[] { "Check-up", "Follow-up" })
            {
                Appointment apt = storage.CreateAppointment(AppointmentType.Normal);
                // Day plus 10 hours and Day plus 30 hours; the second is 06:00 the next day, and
                // both lie inside the week.
                apt.Start = Day.AddHours(subject == "Check-up" ? 10 : 30);
                apt.End = apt.Start.AddMinutes(30);
                apt.Subject = subject;
                apt.ResourceId = 1;
                storage.Appointments.Add(apt);
            }

            Synchronize();

            string text = File.ReadAllText(calendar);
            Assert.Contains("SUMMARY:Check-up", text);
            Assert.Contains("SUMMARY:Follow-up", text);
            // Every row's appointment_outlook_id must appear as a UID in the written file, which
            // ties each row to its exported event.
            Assert.All(data.appointment.Rows.Cast<System.Data.DataRow>(), r => Assert.Contains("UID:" + r["appointment_outlook_id"], text));

            // Changing the summary in the file and synchronising again must update the table row
            // and keep the new summary in the file.
            File.WriteAllText(calendar, text.Replace("SUMMARY:Follow-up", "SUMMARY:Follow-up (moved)"));
            Synchronize();

            Assert.Equal(1, data.appointment.Select("appointment_subject = 'Follow-up (moved)'").Length);
            Assert.Contains("SUMMARY:Follow-up (moved)", File.ReadAllText(calendar));
        }
    }
}
