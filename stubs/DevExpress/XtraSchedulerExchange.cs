// Stand-in for DevExpress (DevExpress.XtraScheduler.Exchange, DevExpress.XtraScheduler.Outlook): Outlook import and
// synchronisation. The stand-in's Outlook calendar is one iCalendar (.ics) file: its path is the environment
// variable VALROVIO_OUTLOOK_CALENDAR, else %LOCALAPPDATA%/Valrovio/Outlook/Calendar.ics; its calendar folder name
// is the file's X-WR-CALNAME (Calendar when absent). Import reads the folder's events into the storage; the
// export synchroniser writes the storage's appointments to it, brings back the events changed in the file since the
// last synchronisation, and deletes the events no appointment links to, raising AppointmentSynchronizing for each.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace DevExpress.XtraScheduler
{
    /// <summary>
    /// The importer and the export synchroniser each pass every appointment through their Raise
    /// method, which returns false once a handler sets Cancel, so a cancelled appointment is
    /// skipped and the rest go on. Both reread the calendar file on each call through
    /// OutlookCalendar.Open; only the synchroniser writes it back, once, after all appointments and
    /// deletions are handled. The synchroniser works out which side changed from an MD5 digest of
    /// each event's start, end, subject, location, body and all-day flag, kept in the file as
    /// X-VALROVIO-SYNC. If the event's current digest differs from the recorded one, the file
    /// changed and wins; otherwise a changed appointment replaces the event.
    /// </summary>
    public class AppointmentImportingEventArgs : CancelEventArgs
    {
        public AppointmentImportingEventArgs(Appointment appointment) { Appointment = appointment; }
        public Appointment Appointment { get; }
    }
    public delegate void AppointmentImportingEventHandler(object sender, AppointmentImportingEventArgs e);
}

namespace DevExpress.XtraScheduler.Exchange
{
    public enum SynchronizeOperation { Create, Replace, Delete }

    public class AppointmentSynchronizingEventArgs : CancelEventArgs
    {
        public AppointmentSynchronizingEventArgs(Appointment appointment, SynchronizeOperation operation) { Appointment = appointment; Operation = operation; }
        public Appointment Appointment { get; }
        public SynchronizeOperation Operation { get; set; }
    }
    public delegate void AppointmentSynchronizingEventHandler(object sender, AppointmentSynchronizingEventArgs e);

    /// <summary>Imports appointments into its storage; each one passes AppointmentImporting first.</summary>
    public abstract class AppointmentImporter
    {
        protected AppointmentImporter(SchedulerStorage storage) { Storage = storage; }
        public SchedulerStorage Storage { get; }
        public event AppointmentImportingEventHandler AppointmentImporting;
        protected bool RaiseImporting(AppointmentImportingEventArgs e) { AppointmentImporting?.Invoke(this, e); return !e.Cancel; }
        public abstract void Import(Stream stream);
    }

    /// <summary>Synchronises its storage's appointments; each operation passes AppointmentSynchronizing first.</summary>
    public abstract class AppointmentExportSynchronizer
    {
        protected AppointmentExportSynchronizer(SchedulerStorage storage) { Storage = storage; }
        public SchedulerStorage Storage { get; }
        /// <summary>The custom field (by name, or by its mapped column) that keeps each appointment's Outlook id.</summary>
        public string ForeignIdFieldName { get; set; }
        public event AppointmentSynchronizingEventHandler AppointmentSynchronizing;
        protected bool RaiseSynchronizing(AppointmentSynchronizingEventArgs e) { AppointmentSynchronizing?.Invoke(this, e); return !e.Cancel; }
        public abstract void Synchronize();
    }
}

namespace DevExpress.XtraScheduler.Outlook
{
    using DevExpress.XtraScheduler.Exchange;

    public interface ISupportCalendarFolders
    {
        string CalendarFolderName { get; set; }
    }

    /// <summary>One event of the Outlook calendar (a VEVENT of the calendar file).</summary>
    public class OutlookAppointmentItem
    {
        public string EntryID { get; set; }
        public DateTime Start { get; set; }
        public DateTime End { get; set; }
        public string Subject { get; set; }
        public string Location { get; set; }
        public string Body { get; set; }
        public bool AllDayEvent { get; set; }
        /// <summary>The content digest recorded at the last synchronisation (X-VALROVIO-SYNC).</summary>
        internal string Synced { get; set; }

        internal string Digest()
        {
            var text = string.Join("\n", Start.ToString("s"), End.ToString("s"), Subject, Location, Body, AllDayEvent);
            using (var md5 = MD5.Create())
                return BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(text))).Replace("-", "");
        }

        internal static OutlookAppointmentItem From(Appointment a, string id)
        {
            return new OutlookAppointmentItem { EntryID = id, Start = a.Start, End = a.End, Subject = a.Subject ?? "", Location = a.Location ?? "", Body = a.Description ?? "", AllDayEvent = a.AllDay };
        }

        internal void CopyTo(Appointment a)
        {
            a.Start = Start; a.End = End; a.Subject = Subject; a.Location = Location; a.Description = Body; a.AllDay = AllDayEvent;
        }
    }

    public class OutlookAppointmentImportingEventArgs : AppointmentImportingEventArgs
    {
        public OutlookAppointmentImportingEventArgs(Appointment appointment, OutlookAppointmentItem outlookAppointment) : base(appointment) { OutlookAppointment = outlookAppointment; }
        public OutlookAppointmentItem OutlookAppointment { get; }
    }

    /// <summary>The calendar file: its folder name and events, read and written as iCalendar (RFC 5545) text.</summary>
    internal class OutlookCalendar
    {
        public const string PathVariable = "VALROVIO_OUTLOOK_CALENDAR";
        public string Name = "Calendar";
        public readonly List<OutlookAppointmentItem> Items = new List<OutlookAppointmentItem>();

        public static string FilePath
        {
            get
            {
                return Environment.GetEnvironmentVariable(PathVariable) is string p && p.Length > 0 ? p
                    : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Valrovio", "Outlook", "Calendar.ics");
            }
        }

        /// <summary>The named folder of the calendar file; an unknown folder name is an error, as in Outlook.</summary>
        public static OutlookCalendar Open(string folder, bool create)
        {
            var cal = File.Exists(FilePath) || !create ? Read(File.ReadAllText(FilePath)) : new OutlookCalendar();
            if (!string.IsNullOrEmpty(folder) && !string.Equals(folder, cal.Name, StringComparison.OrdinalIgnoreCase))
                throw new InvalidOperationException("The Outlook calendar folder '" + folder + "' was not found (the calendar holds '" + cal.Name + "').");
            return cal;
        }

        public static OutlookCalendar Read(string text)
        {
            var cal = new OutlookCalendar();
            OutlookAppointmentItem item = null;
            foreach (var line in text.Replace("\r\n", "\n").Replace("\n ", "").Replace("\n\t", "").Split('\n'))
            {
                int colon = line.IndexOf(':');
                if (colon < 0) continue;
                var head = line.Substring(0, colon).Split(';');
                string name = head[0].ToUpperInvariant(), value = line.Substring(colon + 1);
                if (name == "BEGIN" && value == "VEVENT") item = new OutlookAppointmentItem { Subject = "", Location = "", Body = "" };
                else if (name == "END" && value == "VEVENT" && item != null) { cal.Items.Add(item); item = null; }
                else if (name == "X-WR-CALNAME" && item == null) cal.Name = Unescape(value);
                else if (item == null) continue;
                else if (name == "UID") item.EntryID = value;
                else if (name == "DTSTART") { item.Start = ParseDate(value); item.AllDayEvent = value.Length == 8; }
                else if (name == "DTEND") item.End = ParseDate(value);
                else if (name == "SUMMARY") item.Subject = Unescape(value);
                else if (name == "LOCATION") item.Location = Unescape(value);
                else if (name == "DESCRIPTION") item.Body = Unescape(value);
                else if (name == "X-VALROVIO-SYNC") item.Synced = value;
            }
            foreach (var i in cal.Items) if (i.End < i.Start) i.End = i.AllDayEvent ? i.Start.AddDays(1) : i.Start;
            return cal;
        }

        public void Save()
        {
            var sb = new StringBuilder();
            Action<string> line = s => { while (s.Length > 74) { sb.Append(s, 0, 74).Append("\r\n "); s = s.Substring(74); } sb.Append(s).Append("\r\n"); };
            line("BEGIN:VCALENDAR");
            line("VERSION:2.0");
            line("PRODID:-//Valrovio//Outlook calendar stand-in//EN");
            line("X-WR-CALNAME:" + Escape(Name));
            foreach (var i in Items)
            {
                line("BEGIN:VEVENT");
                line("UID:" + i.EntryID);
                line("DTSTAMP:" + DateTime.UtcNow.ToString("yyyyMMdd'T'HHmmss'Z'", CultureInfo.InvariantCulture));
                line(i.AllDayEvent ? "DTSTART;VALUE=DATE:" + i.Start.ToString("yyyyMMdd", CultureInfo.InvariantCulture) : "DTSTART:" + i.Start.ToString("yyyyMMdd'T'HHmmss", CultureInfo.InvariantCulture));
                line(i.AllDayEvent ? "DTEND;VALUE=DATE:" + i.End.ToString("yyyyMMdd", CultureInfo.InvariantCulture) : "DTEND:" + i.End.ToString("yyyyMMdd'T'HHmmss", CultureInfo.InvariantCulture));
                line("SUMMARY:" + Escape(i.Subject));
                if (!string.IsNullOrEmpty(i.Location)) line("LOCATION:" + Escape(i.Location));
                if (!string.IsNullOrEmpty(i.Body)) line("DESCRIPTION:" + Escape(i.Body));
                if (i.Synced != null) line("X-VALROVIO-SYNC:" + i.Synced);
                line("END:VEVENT");
            }
            line("END:VCALENDAR");
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(FilePath)));
            File.WriteAllText(FilePath, sb.ToString(), new UTF8Encoding(false));
        }

        static DateTime ParseDate(string v)
        {
            if (v.Length == 8) return DateTime.ParseExact(v, "yyyyMMdd", CultureInfo.InvariantCulture);
            var d = DateTime.ParseExact(v.TrimEnd('Z'), "yyyyMMdd'T'HHmmss", CultureInfo.InvariantCulture);
            return v.EndsWith("Z") ? DateTime.SpecifyKind(d, DateTimeKind.Utc).ToLocalTime() : d;
        }

        static string Escape(string s) { return (s ?? "").Replace("\\", "\\\\").Replace(";", "\\;").Replace(",", "\\,").Replace("\r\n", "\\n").Replace("\n", "\\n"); }

        static string Unescape(string s)
        {
            var sb = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] != '\\' || i + 1 == s.Length) { sb.Append(s[i]); continue; }
                char c = s[++i];
                sb.Append(c == 'n' || c == 'N' ? '\n' : c);
            }
            return sb.ToString();
        }
    }

    public class OutlookImporter : AppointmentImporter, ISupportCalendarFolders
    {
        public OutlookImporter(SchedulerStorage storage) : base(storage) { }
        public string CalendarFolderName { get; set; }

        /// <summary>Adds each event of the calendar folder to the storage unless its AppointmentImporting handler cancels it.</summary>
        public override void Import(Stream stream)
        {
            foreach (var item in OutlookCalendar.Open(CalendarFolderName, false).Items)
            {
                var a = new Appointment();
                item.CopyTo(a);
                if (RaiseImporting(new OutlookAppointmentImportingEventArgs(a, item))) Storage.Appointments.Add(a);
            }
        }
    }

    public class OutlookExportSynchronizer : AppointmentExportSynchronizer, ISupportCalendarFolders
    {
        public OutlookExportSynchronizer(SchedulerStorage storage) : base(storage) { }
        public string CalendarFolderName { get; set; }

        string ForeignField
        {
            get
            {
                var maps = Storage.Appointments.CustomFieldMappings;
                return maps.FirstOrDefault(m => m.Name == ForeignIdFieldName)?.Name ?? maps.FirstOrDefault(m => m.Member == ForeignIdFieldName)?.Name ?? ForeignIdFieldName;
            }
        }

        /// <summary>
        /// Each appointment linked to an event: an event changed in the file since the last synchronisation is brought
        /// back into the appointment, otherwise a changed appointment replaces the event. An appointment without an
        /// event creates one (and keeps its id); an event no appointment links to is deleted.
        /// </summary>
        public override void Synchronize()
        {
            var cal = OutlookCalendar.Open(CalendarFolderName, true);
            string field = ForeignField;
            var linked = new HashSet<OutlookAppointmentItem>();
            foreach (var a in Storage.Appointments.Where(x => x.Type == AppointmentType.Normal).ToList())
            {
                string id = a.CustomFields[field] as string;
                var item = string.IsNullOrEmpty(id) ? null : cal.Items.FirstOrDefault(i => i.EntryID == id);
                if (item == null)
                {
                    if (!RaiseSynchronizing(new AppointmentSynchronizingEventArgs(a, SynchronizeOperation.Create))) continue;
                    item = OutlookAppointmentItem.From(a, Guid.NewGuid().ToString());
                    item.Synced = item.Digest();
                    cal.Items.Add(item);
                    a.CustomFields[field] = item.EntryID;
                    linked.Add(item);
                    continue;
                }
                linked.Add(item);
                bool fileChanged = item.Synced != item.Digest();
                var mine = OutlookAppointmentItem.From(a, id);
                if (!fileChanged && mine.Digest() == item.Digest()) continue;
                if (!RaiseSynchronizing(new AppointmentSynchronizingEventArgs(a, SynchronizeOperation.Replace))) continue;
                if (fileChanged)
                {
                    a.updating = true;
                    item.CopyTo(a);
                    a.updating = false;
                    a.OnChanged();
                }
                else cal.Items[cal.Items.IndexOf(item)] = item = mine;
                item.Synced = item.Digest();
            }
            foreach (var item in cal.Items.Where(i => !linked.Contains(i)).ToList())
                if (RaiseSynchronizing(new AppointmentSynchronizingEventArgs(null, SynchronizeOperation.Delete))) cal.Items.Remove(item);
            cal.Save();
        }
    }
}
