using System;
using System.Data;
using System.Linq;
using DevExpress.XtraScheduler;
using Xunit;

namespace Valrovio.Tests.Scheduler
{
    [Collection("Scheduler main window")]
    public class MainWindowTests
    {
        private readonly MainWindowFixture m;
        public MainWindowTests(MainWindowFixture fixture) { m = fixture; }

        private string[] VisibleSubjects()
        {
            return m.Ui(() => m.Storage.GetAppointments(DateTime.Today, DateTime.Today.AddDays(1)).Select(a => a.Subject).OrderBy(s => s).ToArray());
        }

        [Fact]
        public void TheVisibleDaysAppointmentsLoadFromTheDatabase()
        {
            Assert.Equal(new[] { "Checkup", "Staff meeting" }, VisibleSubjects().Where(s => s == "Checkup" || s == "Staff meeting"));
            Appointment checkup = m.Ui(() => m.Storage.Appointments.First(a => a.Subject == "Checkup"));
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
                apt.CustomFields["appointment_guid"] = Guid.NewGuid();
                m.Storage.Appointments.Add(apt);
            });
            MainWindowFixture.Wait(() => Convert.ToInt32(m.Sql("SELECT COUNT(*) FROM appointment WHERE appointment_subject = 'Dentist'")) == 1, "the new appointment in the table");
            Assert.Equal(DateTime.Today.AddHours(16), (DateTime)m.Sql("SELECT appointment_starttime FROM appointment WHERE appointment_subject = 'Dentist'"));
        }

        [Fact]
        public void AnUncheckedCalendarHidesItsAppointmentsAndACheckedOneShowsThem()
        {
            var calendars = m.Field<DevExpress.XtraScheduler.UI.ResourcesCheckedListBoxControl>("resourcesCheckedListBox");
            int index = m.Ui(() => Enumerable.Range(0, calendars.Items.Count).First(i => calendars.GetItem(i).Description == "Room A"));
            m.Ui(() => calendars.SetItemChecked(index, false));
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
                m.Ui(() => { labels.UnCheckAll(); labels.SetItemChecked(1, true); });
                Assert.Contains("Checkup", VisibleSubjects());
                Assert.DoesNotContain("Staff meeting", VisibleSubjects());
                m.Ui(() => labels.UnCheckAll());
                Assert.Empty(VisibleSubjects());
            }
            finally
            {
                m.Ui(() => labels.CheckAll());
            }
        }

        [Fact]
        public void TheClientSearchFindsTheClientsAppointment()
        {
            var search = m.Field<DevExpress.XtraBars.BarEditItem>("barEditSearch");
            var results = m.Field<DevExpress.XtraGrid.GridControl>("gridSearchResults");
            m.Ui(() => search.EditValue = m.ClientId);
            MainWindowFixture.Wait(() => m.Ui(() => results.DataSource is DataTable t && t.Rows.Count > 0 || results.DataSource is DataView v && v.Count > 0), "search results");
            DataView found = m.Ui(() => results.DataSource is DataTable t ? t.DefaultView : (DataView)results.DataSource);
            Assert.Equal(new[] { "Checkup" }, found.Cast<DataRowView>().Select(r => (string)r["appointment_subject"]).ToArray());
        }

        [Fact]
        public void ARefreshSeesARowAnotherConnectionChanged()
        {
            m.Sql("UPDATE appointment SET appointment_subject = 'Checkup (moved)', appointment_starttime = @p0, appointment_endtime = @p1, appointment_modified_tm = getdate() WHERE appointment_subject = 'Checkup'",
                DateTime.Today.AddHours(11), DateTime.Today.AddHours(12));
            try
            {
                m.Call("timerRefreshData_Tick", null, EventArgs.Empty);
                MainWindowFixture.Wait(() => VisibleSubjects().Contains("Checkup (moved)"), "the changed row");
                Assert.Equal(DateTime.Today.AddHours(11), m.Ui(() => m.Storage.Appointments.First(a => a.Subject == "Checkup (moved)").Start));
            }
            finally
            {
                m.Sql("UPDATE appointment SET appointment_subject = 'Checkup', appointment_starttime = @p0, appointment_endtime = @p1, appointment_modified_tm = getdate() WHERE appointment_subject = 'Checkup (moved)'",
                    DateTime.Today.AddHours(10), DateTime.Today.AddHours(11));
                m.Call("timerRefreshData_Tick", null, EventArgs.Empty);
                MainWindowFixture.Wait(() => VisibleSubjects().Contains("Checkup"), "the row back");
            }
        }
    }
}
