/*
 * Runs a dialog that copies one DevExpress appointment into editor controls on Load and writes
 * them back on OK. LoadValues fills the resource, label and status lists from the scheduler's
 * storage and the client list from SQL, choosing each selection through SelectValue. Save checks
 * the times and recurrence, then writes every field inside one BeginUpdate/EndUpdate pair before
 * adding a new appointment to the storage. An all-day appointment's end shows as its last day on
 * screen and is stored as the next midnight, and the two conversions must stay paired. The
 * permission flags control the client controls, and are passed on to frmClients.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraScheduler;

namespace Scheduler
{
    /// <summary>
    /// Edits one appointment: subject, location, times, all-day, calendar, client, label, status,
    /// recurrence, reminder and description. OK writes the values into the appointment and adds a
    /// new one to the storage. The client list comes from the database: when it cannot be read the
    /// form closes with DialogResult.Abort (the connection was lost). Without the view permission the
    /// client cannot be seen or changed; with the create permission a new client can be added.
    /// </summary>
    public class frmCustomAppointment : XtraForm
    {
        readonly SchedulerControl control;
        readonly Appointment appointment;
        /// <summary>
        /// view shows the client list and lets Save write the client; create enables New Client;
        /// edit and delete are only passed on to frmClients.
        /// </summary>
        readonly bool isNew, create, edit, delete, view;
        readonly frmMain owner;

        readonly TextBox txtSubject = new TextBox { Name = "txtSubject" };
        readonly TextBox txtLocation = new TextBox();
        /// <summary>
        /// Both pickers start with a date-and-time format; chkAllDay switches them to a date-only
        /// one.
        /// </summary>
        readonly DateTimePicker dtStart = new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = Pattern(false) };
        readonly DateTimePicker dtEnd = new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = Pattern(false) };
        readonly CheckBox chkAllDay = new CheckBox { Text = "All day event", AutoSize = true };
        readonly ComboBox cboResource = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        readonly ComboBox cboClient = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        readonly Button btnNewClient = new Button { Text = "New Client...", AutoSize = true };
        readonly ComboBox cboLabel = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        readonly ComboBox cboStatus = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        readonly CheckBox chkReminder = new CheckBox { Text = "Reminder", AutoSize = true };
        readonly ComboBox cboReminder = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        readonly CheckBox chkRecurrence = new CheckBox { Text = "Recurring", AutoSize = true };
        readonly ComboBox cboRecurrenceType = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        readonly NumericUpDown spinPeriodicity = new NumericUpDown { Minimum = 1, Maximum = 999, Width = 60 };
        readonly RadioButton rbNoEnd = new RadioButton { Text = "No end date", AutoSize = true };
        readonly RadioButton rbCount = new RadioButton { Text = "End after", AutoSize = true };
        readonly NumericUpDown spinCount = new NumericUpDown { Minimum = 1, Maximum = 999, Width = 60 };
        readonly RadioButton rbEndBy = new RadioButton { Text = "End by", AutoSize = true };
        readonly DateTimePicker dtRecurrenceEnd = new DateTimePicker { Format = DateTimePickerFormat.Short };
        readonly TextBox txtDescription = new TextBox { Multiline = true, Height = 60, ScrollBars = ScrollBars.Vertical };
        readonly Button btnOK = new Button { Text = "OK" };
        readonly Button btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };

        /// <summary>
        /// The combo box lists these in this order, and Save reads this array by the combo's
        /// SelectedIndex, so the two must stay index for index; 15 minutes is index 3.
        /// </summary>
        static readonly TimeSpan[] ReminderTimes = { TimeSpan.Zero, TimeSpan.FromMinutes(5), TimeSpan.FromMinutes(10), TimeSpan.FromMinutes(15), TimeSpan.FromMinutes(30), TimeSpan.FromHours(1), TimeSpan.FromHours(2), TimeSpan.FromDays(1) };

        public frmCustomAppointment(SchedulerControl control, Appointment appointment, bool isNew, bool create, bool edit, bool delete, bool view, frmMain owner)
        {
            this.control = control;
            this.appointment = appointment;
            this.isNew = isNew;
            this.create = create;
            this.edit = edit;
            this.delete = delete;
            this.view = view;
            this.owner = owner;
            Text = "Appointment";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(520, 520);
            MinimizeBox = MaximizeBox = false;
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            BuildLayout();
            btnOK.Click += (s, e) => Save();
            btnNewClient.Click += (s, e) => NewClient();
            // Only the display format changes; the picker still holds the time, and Save drops it
            // for all-day events.
            chkAllDay.CheckedChanged += (s, e) => { dtStart.CustomFormat = dtEnd.CustomFormat = Pattern(chkAllDay.Checked); dtStart.Invalidate(); dtEnd.Invalidate(); };
            chkRecurrence.CheckedChanged += (s, e) => ShowRecurrence();
            // Values load on Load, not in the constructor, so the Abort and Close in LoadValues
            // take effect while the form is being shown.
            Load += (s, e) => LoadValues();
        }

        void BuildLayout()
        {
            var table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, Padding = new Padding(8), AutoScroll = true };
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            // Each call adds a caption and its control, filling the two columns of one row; an
            // empty caption keeps a control in the second column.
            Action<string, Control> row = (caption, c) =>
            {
                c.Dock = DockStyle.Fill;
                table.Controls.Add(new Label { Text = caption, AutoSize = true, Anchor = AnchorStyles.Left });
                table.Controls.Add(c);
            };
            row("Subject:", txtSubject);
            row("Location:", txtLocation);
            row("Start time:", dtStart);
            row("End time:", dtEnd);
            row("", chkAllDay);
            row("Calendar:", cboResource);
            var client = new FlowLayoutPanel { AutoSize = true, WrapContents = false, Margin = new Padding(0) };
            cboClient.Width = 250;
            client.Controls.Add(cboClient);
            client.Controls.Add(btnNewClient);
            row("Client:", client);
            row("Label:", cboLabel);
            row("Status:", cboStatus);
            var reminder = new FlowLayoutPanel { AutoSize = true, WrapContents = false, Margin = new Padding(0) };
            reminder.Controls.Add(chkReminder);
            reminder.Controls.Add(cboReminder);
            row("", reminder);
            var recurrence = new FlowLayoutPanel { AutoSize = true, Margin = new Padding(0) };
            recurrence.Controls.AddRange(new Control[] { chkRecurrence, new Label { Text = "every", AutoSize = true }, spinPeriodicity, cboRecurrenceType, rbNoEnd, rbCount, spinCount, rbEndBy, dtRecurrenceEnd });
            row("Recurrence:", recurrence);
            row("Description:", txtDescription);
            var buttons = new FlowLayoutPanel { FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            buttons.Controls.Add(btnCancel);
            buttons.Controls.Add(btnOK);
            row("", buttons);
            Controls.Add(table);
            foreach (var t in ReminderTimes) cboReminder.Items.Add(Describe(t));
            // The items are the enum values themselves, and Save casts SelectedItem back to
            // RecurrenceType.
            foreach (RecurrenceType t in new[] { RecurrenceType.Daily, RecurrenceType.Weekly, RecurrenceType.Monthly, RecurrenceType.Yearly }) cboRecurrenceType.Items.Add(t);
        }

        /// <summary>The culture's short date (and time) pattern: Mono's picker draws a pattern, not the "d"/"g" letters.</summary>
        static string Pattern(bool allDay)
        {
            DateTimeFormatInfo f = DateTimeFormatInfo.CurrentInfo;
            return allDay ? f.ShortDatePattern : f.ShortDatePattern + " " + f.ShortTimePattern;
        }

        static string Describe(TimeSpan t)
        {
            // For example, 1 day gives "1 day", 2 hours gives "2 hours", and 5 minutes (TotalHours
            // about 0.08) falls through to "5 minutes"; zero gives "0 minutes".
            if (t.TotalDays >= 1) return t.TotalDays + " day" + (t.TotalDays == 1 ? "" : "s");
            if (t.TotalHours >= 1) return t.TotalHours + " hour" + (t.TotalHours == 1 ? "" : "s");
            return t.TotalMinutes + " minutes";
        }

        /// <summary>
        /// Pairs a stored value with display text; the ComboBox shows ToString, and Save reads
        /// Value.
        /// </summary>
        class Item
        {
            public Item(object value, string text) { Value = value; Text = text; }
            public object Value;
            public string Text;
            public override string ToString() { return Text; }
        }

        static void SelectValue(ComboBox box, object value)
        {
            // object.Equals compares boxed values by value, so a boxed 3 matches an Item holding 3
            // but not 3L or "3".
            foreach (Item i in box.Items) if (Equals(i.Value, value)) { box.SelectedItem = i; return; }
            // A value not in the list selects the first item, "(None)" for resources and clients;
            // an empty box is left with no selection.
            if (box.Items.Count > 0) box.SelectedIndex = 0;
        }

        void LoadValues()
        {
            txtSubject.Text = appointment.Subject;
            txtLocation.Text = appointment.Location;
            txtDescription.Text = appointment.Description;
            dtStart.Value = appointment.Start;
            dtEnd.Value = appointment.AllDay ? appointment.End.AddDays(-1) : appointment.End; // an all-day end is the next midnight; Save adds the day back
            chkAllDay.Checked = appointment.AllDay;

            // "(None)" carries Resource.Empty.Id, so picking it writes the empty id back to the
            // appointment.
            cboResource.Items.Add(new Item(Resource.Empty.Id, "(None)"));
            foreach (Resource r in control.Storage.Resources.Items) cboResource.Items.Add(new Item(r.Id, r.Caption));
            // A new appointment without a calendar goes to the calendar selected in the scheduler.
            bool noCalendar = appointment.ResourceId == null || appointment.ResourceId == DBNull.Value || Equals(appointment.ResourceId, Resource.Empty.Id);
            // The scheduler's selection is used only when all three conditions hold; otherwise the
            // appointment's own ResourceId is matched, falling back to "(None)".
            SelectValue(cboResource, noCalendar && control.Storage.Appointments.IsNewAppointment(appointment) && control.SelectedResource != null ? control.SelectedResource.Id : appointment.ResourceId);

            // Each item's value is the label's position in Labels, so LabelId is matched and saved
            // as an index; the same holds for statuses.
            for (int i = 0; i < control.Storage.Appointments.Labels.Count; i++) cboLabel.Items.Add(new Item(i, control.Storage.Appointments.Labels[i].DisplayName));
            SelectValue(cboLabel, appointment.LabelId);
            for (int i = 0; i < control.Storage.Appointments.Statuses.Count; i++) cboStatus.Items.Add(new Item(i, control.Storage.Appointments.Statuses[i].DisplayName));
            SelectValue(cboStatus, appointment.StatusId);

            chkReminder.Checked = appointment.HasReminder;
            // A reminder time not in ReminderTimes, such as 45 minutes, gives -1 and shows as 15
            // minutes; with no reminder, 15 minutes is offered.
            int reminder = Array.IndexOf(ReminderTimes, appointment.HasReminder ? appointment.Reminder.TimeBeforeStart : TimeSpan.FromMinutes(15));
            cboReminder.SelectedIndex = reminder < 0 ? 3 : reminder;

            chkRecurrence.Checked = appointment.Type == AppointmentType.Pattern;
            RecurrenceInfo info = appointment.Type == AppointmentType.Pattern ? appointment.RecurrenceInfo : null;
            cboRecurrenceType.SelectedItem = info != null ? info.Type : RecurrenceType.Weekly;
            // Math.Max keeps the value at or above the spinner's minimum of 1, below which
            // assigning Value throws.
            spinPeriodicity.Value = info != null ? Math.Max(1, info.Periodicity) : 1;
            rbNoEnd.Checked = info == null || info.Range == RecurrenceRange.NoEndDate;
            rbCount.Checked = info != null && info.Range == RecurrenceRange.OccurrenceCount;
            rbEndBy.Checked = info != null && info.Range == RecurrenceRange.EndByDate;
            spinCount.Value = info != null ? Math.Max(1, info.OccurrenceCount) : 10;
            // Without an end-by range, the end date starts one month after the appointment's
            // start.
            dtRecurrenceEnd.Value = info != null && info.Range == RecurrenceRange.EndByDate ? info.End : appointment.Start.AddMonths(1);
            // Only normal and pattern appointments can have the check box changed.
            chkRecurrence.Enabled = appointment.Type == AppointmentType.Normal || appointment.Type == AppointmentType.Pattern;
            ShowRecurrence();

            // With view false the client controls are hidden and never loaded, and Save leaves the
            // client id untouched.
            cboClient.Visible = btnNewClient.Visible = view;
            btnNewClient.Enabled = create;
            if (view && !LoadClients()) { DialogResult = DialogResult.Abort; Close(); }
        }

        void ShowRecurrence()
        {
            foreach (Control c in new Control[] { cboRecurrenceType, spinPeriodicity, rbNoEnd, rbCount, spinCount, rbEndBy, dtRecurrenceEnd })
                c.Enabled = chkRecurrence.Checked;
        }

        /// <summary>Lists the active clients; false when the database cannot be reached.</summary>
        bool LoadClients()
        {
            // The selection is read from the appointment's stored client id, not from the combo,
            // so a reload restores that stored value.
            object selected = appointment.CustomFields["appointment_client_id"];
            cboClient.Items.Clear();
            // "(None)" stands for client id 0, which a null or DBNull client id also maps to.
            cboClient.Items.Add(new Item(0, "(None)"));
            try
            {
                using (SqlConnection cn = new SqlConnection(Globals.Gl.ConnectionString))
                using (SqlCommand cmd = new SqlCommand("SELECT client_id, client_name FROM client WHERE isnull(client_inactive,0) = 0 ORDER BY client_name", cn))
                {
                    cn.Open();
                    using (SqlDataReader r = cmd.ExecuteReader())
                        while (r.Read()) cboClient.Items.Add(new Item(r.GetInt32(0), r.IsDBNull(1) ? "" : r.GetString(1)));
                }
            }
            catch (SqlException)
            {
                return false;
            }
            // Only active clients are listed, so a stored id not among them falls back to
            // "(None)".
            SelectValue(cboClient, selected == null || selected == DBNull.Value ? 0 : Convert.ToInt32(selected));
            return true;
        }

        void NewClient()
        {
            using (frmClients clients = new frmClients(true, create, edit, delete, view))
                clients.ShowDialogWithPermission(this);
            // Reloads after the client dialog so a newly added client appears; a failed reload
            // closes this form with Abort, as on Load.
            if (!LoadClients()) { DialogResult = DialogResult.Abort; Close(); }
        }

        void Save()
        {
            // All-day start is cut to midnight, and the end becomes the next midnight after the
            // shown last day: a one-day event shown ending on its own day is stored as ending at
            // the following 00:00.
            DateTime start = chkAllDay.Checked ? dtStart.Value.Date : dtStart.Value;
            DateTime end = chkAllDay.Checked ? dtEnd.Value.Date.AddDays(1) : dtEnd.Value;
            // An end equal to the start is accepted; nothing is written when this check fails.
            if (end < start)
            {
                XtraMessageBox.Show(this, "The end time must not be earlier than the start time.", "Appointment");
                return;
            }
            // Recurrence can be turned on only for an appointment that is already a pattern; a
            // normal appointment stays normal here.
            if (chkRecurrence.Checked && appointment.Type == AppointmentType.Normal)
            {
                XtraMessageBox.Show(this, "Make a recurring appointment with New Recurring Appointment.", "Appointment");
                return;
            }
            // Batches the changes so the storage applies them together; finally makes sure
            // EndUpdate runs even if a cast below throws.
            control.Storage.BeginUpdate();
            try
            {
                appointment.Subject = txtSubject.Text;
                appointment.Location = txtLocation.Text;
                appointment.Description = txtDescription.Text;
                appointment.AllDay = chkAllDay.Checked;
                appointment.Start = start;
                appointment.End = end;
                // cboResource always holds "(None)", and LoadValues has selected an item, so
                // SelectedItem is not null here.
                appointment.ResourceId = ((Item)cboResource.SelectedItem).Value;
                if (cboLabel.SelectedItem != null) appointment.LabelId = (int)((Item)cboLabel.SelectedItem).Value;
                if (cboStatus.SelectedItem != null) appointment.StatusId = (int)((Item)cboStatus.SelectedItem).Value;
                if (view && cboClient.SelectedItem != null) appointment.CustomFields["appointment_client_id"] = ((Item)cboClient.SelectedItem).Value;
                appointment.HasReminder = chkReminder.Checked;
                // Uses the combo index into ReminderTimes; the time is left unchanged when the
                // reminder is off.
                if (chkReminder.Checked) appointment.Reminder.TimeBeforeStart = ReminderTimes[cboReminder.SelectedIndex];
                if (appointment.Type == AppointmentType.Pattern)
                {
                    RecurrenceInfo info = appointment.RecurrenceInfo;
                    // Moves the pattern's start along with the appointment's start.
                    info.Start = start;
                    info.Type = (RecurrenceType)cboRecurrenceType.SelectedItem;
                    info.Periodicity = (int)spinPeriodicity.Value;
                    info.Range = rbCount.Checked ? RecurrenceRange.OccurrenceCount : rbEndBy.Checked ? RecurrenceRange.EndByDate : RecurrenceRange.NoEndDate;
                    info.OccurrenceCount = (int)spinCount.Value;
                    // Only the date of the end-by picker is kept.
                    info.End = dtRecurrenceEnd.Value.Date;
                    // A weekly pattern recurs on the start's weekday only, replacing any other
                    // weekdays it had.
                    if (info.Type == RecurrenceType.Weekly) info.WeekDays = DayOf(start.DayOfWeek);
                    // Monthly and yearly patterns are anchored to the start's day of month and
                    // month.
                    if (info.Type == RecurrenceType.Monthly || info.Type == RecurrenceType.Yearly) { info.DayNumber = start.Day; info.Month = start.Month; }
                }
            }
            finally
            {
                control.Storage.EndUpdate();
            }
            // Appointments that came from the storage are only edited; new ones are added after
            // EndUpdate, so all their fields are set first.
            if (isNew || control.Storage.Appointments.IsNewAppointment(appointment))
                control.Storage.Appointments.Add(appointment);
            DialogResult = DialogResult.OK;
            Close();
        }

        static WeekDays DayOf(DayOfWeek day)
        {
            // Shifts 1 by the DayOfWeek number (Sunday 0 to Saturday 6), relying on WeekDays being
            // flags in the same Sunday-first order: Wednesday is 3, giving 8.
            return (WeekDays)(1 << (int)day);
        }
    }
}
