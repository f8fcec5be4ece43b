// Stand-in for DevExpress (DevExpress.XtraScheduler): the scheduler storage and its appointments, resources,
// labels and statuses. The storage reads its appointments from the DataTable behind Appointments.DataSource
// through the Mappings and writes each change back into that row, raising AppointmentsInserted/Changed/Deleted.
// Recurrence and reminders are computed from each appointment's own RecurrenceInfo/ReminderInfo, which the
// storage keeps in its mapped columns as the stand-in's plain XML (RecurrenceInfo/Reminders elements).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using DevExpress.XtraScheduler.Exchange;

namespace DevExpress.XtraScheduler
{
    /// <summary>
    /// LoadAppointments turns each data row into an Appointment through Read and attaches exception
    /// rows to the pattern with the same recurrence Id. Every property setter passes through
    /// OnChanged to Write, which puts the values back into the row, and then raises the inserted,
    /// changed or deleted event. Occurrences are computed on demand by OccurrenceCalculator and
    /// cached per pattern by index until the pattern itself changes.
    /// </summary>
    public enum AppointmentType { Normal = 0, Pattern = 1, Occurrence = 2, ChangedOccurrence = 3, DeletedOccurrence = 4 }
    public enum FieldValueType { Object, DateTime }
    public enum AppointmentStatusType { Free, Tentative, Busy, OutOfOffice, Custom }
    public enum RecurrenceType { Daily, Weekly, Monthly, Yearly }
    public enum RecurrenceRange { NoEndDate, OccurrenceCount, EndByDate }
    public enum WeekOfMonth { None, First, Second, Third, Fourth, Last }
    public enum DateSavingType { LocalTime }

    [Flags]
    public enum WeekDays
    {
        Sunday = 1, Monday = 2, Tuesday = 4, Wednesday = 8, Thursday = 16, Friday = 32, Saturday = 64,
        WeekendDays = Sunday | Saturday, WorkDays = Monday | Tuesday | Wednesday | Thursday | Friday, EveryDay = 127
    }

    public class TimeInterval
    {
        public TimeInterval() { }
        public TimeInterval(DateTime start, DateTime end) { Start = start; End = end; }
        public TimeInterval(DateTime start, TimeSpan duration) : this(start, start + duration) { }
        public DateTime Start { get; set; }
        public DateTime End { get; set; }
        public TimeSpan Duration { get { return End - Start; } }
        public bool Contains(TimeInterval interval) { return interval.Start >= Start && interval.End <= End; }
        public TimeInterval Clone() { return new TimeInterval(Start, End); }
        internal bool Overlaps(DateTime start, DateTime end) { return start < End && end > Start || start == end && start >= Start && start < End; }
    }

    public class TimeIntervalCollection : List<TimeInterval>
    {
        /// <summary>From the first interval's start to the last one's end.</summary>
        public TimeInterval Interval
        {
            get { return Count == 0 ? new TimeInterval() : new TimeInterval(this.Min(i => i.Start), this.Max(i => i.End)); }
        }
    }

    public class Resource
    {
        /// <summary>The "any resource" slot; its Id is what an unassigned appointment's ResourceId holds.</summary>
        public static readonly Resource Empty = new Native.EmptyResource();
        public Resource() { }
        public Resource(object id, string caption) { Id = id; Caption = caption; }
        public object Id { get; set; }
        public string Caption { get; set; }
        public Color Color { get; set; }
        /// <summary>False hides the resource's appointments in the controls bound to its storage.</summary>
        public bool Visible { get; set; } = true;
        public override string ToString() { return Caption; }
        internal static bool IsEmptyId(object id) { return id == null || id is Resource || id == DBNull.Value; }
    }

    public class ResourceCollection : List<Resource> { }

    public class AppointmentLabel
    {
        public AppointmentLabel(Color color, string displayName) : this(color, displayName, displayName) { }
        public AppointmentLabel(Color color, string displayName, string menuCaption) { Color = color; DisplayName = displayName; MenuCaption = menuCaption; }
        public Color Color { get; set; }
        public string DisplayName { get; set; }
        public string MenuCaption { get; set; }
    }
    public class AppointmentLabelCollection : List<AppointmentLabel> { }

    public class AppointmentStatus
    {
        public AppointmentStatus(AppointmentStatusType type, Color color, string displayName) : this(type, color, displayName, displayName) { }
        public AppointmentStatus(AppointmentStatusType type, Color color, string displayName, string menuCaption) { Type = type; Color = color; DisplayName = displayName; MenuCaption = menuCaption; }
        public AppointmentStatusType Type { get; set; }
        public Color Color { get; set; }
        public string DisplayName { get; set; }
        public string MenuCaption { get; set; }
    }
    public class AppointmentStatusCollection : List<AppointmentStatus> { }

    public class AppointmentMappingInfo
    {
        public string AllDay { get; set; }
        public string AppointmentId { get; set; }
        public string Description { get; set; }
        public string End { get; set; }
        public string Label { get; set; }
        public string Location { get; set; }
        public string RecurrenceInfo { get; set; }
        public string ReminderInfo { get; set; }
        public string ResourceId { get; set; }
        public string Start { get; set; }
        public string Status { get; set; }
        public string Subject { get; set; }
        public string Type { get; set; }
    }

    public class ResourceMappingInfo
    {
        public string Caption { get; set; }
        public string Color { get; set; }
        public string Id { get; set; }
    }

    public class AppointmentCustomFieldMapping
    {
        public AppointmentCustomFieldMapping(string name, string member) : this(name, member, FieldValueType.Object) { }
        public AppointmentCustomFieldMapping(string name, string member, FieldValueType valueType) { Name = name; Member = member; ValueType = valueType; }
        public string Name { get; }
        public string Member { get; }
        public FieldValueType ValueType { get; }
    }
    public class AppointmentCustomFieldMappingCollection : List<AppointmentCustomFieldMapping> { }

    /// <summary>An appointment's custom fields by name; a bound appointment's values go straight to its row.</summary>
    public class CustomFieldCollection
    {
        readonly Appointment owner;
        internal readonly Dictionary<string, object> values = new Dictionary<string, object>();
        internal CustomFieldCollection(Appointment owner) { this.owner = owner; }
        public bool IsUpdateLocked { get { return owner.updating; } }
        public object this[string name]
        {
            get { object v; return values.TryGetValue(name, out v) ? v : null; }
            set { values[name] = value; owner.OnChanged(); }
        }
    }

    public class Reminder
    {
        internal Reminder(Appointment appointment) { Appointment = appointment; }
        public Appointment Appointment { get; internal set; }
        public TimeSpan TimeBeforeStart { get; set; } = TimeSpan.FromMinutes(15);
        public DateTime AlertTime { get { return Appointment.Start - TimeBeforeStart; } }
    }

    public class Appointment
    {
        internal SchedulerStorage storage;
        internal DataRow row;
        internal bool updating;
        internal Appointment pattern;                                   // of an occurrence or exception
        internal readonly List<Appointment> exceptions = new List<Appointment>();  // of a pattern
        internal readonly Dictionary<int, Appointment> occurrences = new Dictionary<int, Appointment>();
        DateTime start, end;
        string subject = "", description = "", location = ""; // an appointment's texts are empty, never null
        bool allDay, hasReminder;
        int labelId, statusId;
        object resourceId = Resource.Empty.Id, id;
        RecurrenceInfo recurrenceInfo;
        Reminder reminder;

        public Appointment() : this(AppointmentType.Normal) { }
        public Appointment(AppointmentType type)
        {
            Type = type;
            CustomFields = new CustomFieldCollection(this);
            start = DateTime.Today; end = start.AddMinutes(30);
        }

        public AppointmentType Type { get; internal set; }
        public object Id
        {
            get
            {
                string col = storage?.Appointments.Mappings.AppointmentId;
                if (row != null && row.RowState != DataRowState.Deleted && !string.IsNullOrEmpty(col) && row.Table.Columns.Contains(col))
                    return row[col] == DBNull.Value ? null : row[col];
                return id;
            }
        }
        public DateTime Start
        {
            get { return start; }
            set { var d = end - start; start = value; end = value + d; if (Type == AppointmentType.Pattern) RecurrenceInfo.Start = value; OnChanged(); }
        }
        public DateTime End { get { return end; } set { end = value < start ? start : value; OnChanged(); } }
        public TimeSpan Duration { get { return end - start; } set { end = start + value; OnChanged(); } }
        public string Subject { get { return subject; } set { subject = value ?? ""; OnChanged(); } }
        public string Description { get { return description; } set { description = value ?? ""; OnChanged(); } }
        public string Location { get { return location; } set { location = value ?? ""; OnChanged(); } }
        public bool AllDay { get { return allDay; } set { allDay = value; OnChanged(); } }
        public int LabelId { get { return labelId; } set { labelId = value; OnChanged(); } }
        public int StatusId { get { return statusId; } set { statusId = value; OnChanged(); } }
        public object ResourceId { get { return resourceId; } set { resourceId = Resource.IsEmptyId(value) ? Resource.Empty.Id : value; OnChanged(); } }
        public bool HasReminder { get { return hasReminder; } set { hasReminder = value; OnChanged(); } }
        /// <summary>The appointment's reminder settings; they take effect while HasReminder is set.</summary>
        public Reminder Reminder { get { return reminder ?? (reminder = new Reminder(this)); } }
        public CustomFieldCollection CustomFields { get; }
        public bool IsRecurring { get { return Type != AppointmentType.Normal; } }
        public int RecurrenceIndex { get; internal set; } = -1;
        /// <summary>A pattern's own recurrence rule; an occurrence or exception gives its pattern's.</summary>
        public RecurrenceInfo RecurrenceInfo
        {
            get
            {
                if (pattern != null) return pattern.RecurrenceInfo;
                return recurrenceInfo ?? (recurrenceInfo = new RecurrenceInfo { Start = start });
            }
        }
        public Appointment RecurrencePattern { get { return Type == AppointmentType.Pattern ? this : pattern; } }

        /// <summary>An unbound copy with the same values and custom fields (a pattern keeps its rule, with a new Id).</summary>
        public Appointment Copy()
        {
            var a = new Appointment(Type == AppointmentType.Pattern ? AppointmentType.Pattern : AppointmentType.Normal) { updating = true };
            a.CopyFrom(this);
            if (Type == AppointmentType.Pattern) { a.recurrenceInfo = RecurrenceInfo.Clone(); a.recurrenceInfo.Id = Guid.NewGuid(); }
            a.updating = false;
            return a;
        }

        /// <summary>Removes it from its storage (an occurrence becomes a deleted occurrence of its pattern).</summary>
        public void Delete() { storage?.Delete(this); }

        internal void CopyFrom(Appointment a)
        {
            start = a.start; end = a.end; subject = a.subject; description = a.description; location = a.location;
            allDay = a.allDay; labelId = a.labelId; statusId = a.statusId; resourceId = a.resourceId; hasReminder = a.hasReminder;
            if (a.reminder != null) Reminder.TimeBeforeStart = a.reminder.TimeBeforeStart;
            foreach (var kv in a.CustomFields.values) CustomFields.values[kv.Key] = kv.Value;
        }

        internal void OnChanged()
        {
            if (!updating && storage != null) storage.OnAppointmentChanged(this);
        }

        internal void SetRecurrenceInfo(RecurrenceInfo info) { recurrenceInfo = info; }
        internal RecurrenceInfo OwnRecurrenceInfo { get { return recurrenceInfo; } }
        internal bool Overlaps(DateTime s, DateTime e) { return new TimeInterval(s, e).Overlaps(start, end); }
    }

    public class AppointmentBaseCollection : List<Appointment> { }

    /// <summary>Appointments dragged onto a SchedulerControl from elsewhere; dropped on a cell, they are added there.</summary>
    public class SchedulerDragData
    {
        public SchedulerDragData(AppointmentBaseCollection appointments, int primaryAppointmentIndex) { Appointments = appointments; PrimaryAppointmentIndex = primaryAppointmentIndex; }
        internal AppointmentBaseCollection Appointments { get; }
        internal int PrimaryAppointmentIndex { get; }
    }
    public class AppointmentCollection : AppointmentBaseCollection { }

    /// <summary>How a pattern repeats; its XML form is what the storage keeps in the mapped RecurrenceInfo column.</summary>
    public class RecurrenceInfo
    {
        public object Id { get; set; } = Guid.NewGuid();
        public DateTime Start { get; set; }
        public DateTime End { get; set; } = DateTime.Today;
        public RecurrenceType Type { get; set; }
        public RecurrenceRange Range { get; set; }
        public int Periodicity { get; set; } = 1;
        public int OccurrenceCount { get; set; } = 1;
        public int DayNumber { get; set; } = 1;
        public WeekDays WeekDays { get; set; } = WeekDays.Monday;
        public WeekOfMonth WeekOfMonth { get; set; }
        public int Month { get; set; } = 1;

        internal RecurrenceInfo Clone() { return (RecurrenceInfo)MemberwiseClone(); }

        internal string ToXml(int index)
        {
            var doc = new XmlDocument();
            var e = doc.CreateElement("RecurrenceInfo");
            e.SetAttribute("Id", Id.ToString());
            if (index >= 0) e.SetAttribute("Index", index.ToString(CultureInfo.InvariantCulture));
            else
            {
                e.SetAttribute("Start", Start.ToString("s", CultureInfo.InvariantCulture));
                e.SetAttribute("End", End.ToString("s", CultureInfo.InvariantCulture));
                e.SetAttribute("Type", Type.ToString());
                e.SetAttribute("Range", Range.ToString());
                e.SetAttribute("Periodicity", Periodicity.ToString(CultureInfo.InvariantCulture));
                e.SetAttribute("OccurrenceCount", OccurrenceCount.ToString(CultureInfo.InvariantCulture));
                e.SetAttribute("DayNumber", DayNumber.ToString(CultureInfo.InvariantCulture));
                e.SetAttribute("WeekDays", ((int)WeekDays).ToString(CultureInfo.InvariantCulture));
                e.SetAttribute("WeekOfMonth", WeekOfMonth.ToString());
                e.SetAttribute("Month", Month.ToString(CultureInfo.InvariantCulture));
            }
            doc.AppendChild(e);
            return doc.OuterXml;
        }

        /// <summary>Reads the XML; index is the occurrence number an exception's XML names (-1 for a pattern).</summary>
        internal static RecurrenceInfo FromXml(string xml, out int index)
        {
            var doc = new XmlDocument();
            doc.LoadXml(xml);
            var e = doc.DocumentElement;
            Func<string, string> a = n => e.HasAttribute(n) ? e.GetAttribute(n) : null;
            var r = new RecurrenceInfo();
            Guid g;
            r.Id = Guid.TryParse(a("Id"), out g) ? g : Guid.NewGuid();
            index = a("Index") == null ? -1 : int.Parse(a("Index"), CultureInfo.InvariantCulture);
            if (a("Start") != null) r.Start = DateTime.Parse(a("Start"), CultureInfo.InvariantCulture);
            if (a("End") != null) r.End = DateTime.Parse(a("End"), CultureInfo.InvariantCulture);
            if (a("Type") != null) r.Type = (RecurrenceType)Enum.Parse(typeof(RecurrenceType), a("Type"));
            if (a("Range") != null) r.Range = (RecurrenceRange)Enum.Parse(typeof(RecurrenceRange), a("Range"));
            if (a("Periodicity") != null) r.Periodicity = int.Parse(a("Periodicity"), CultureInfo.InvariantCulture);
            if (a("OccurrenceCount") != null) r.OccurrenceCount = int.Parse(a("OccurrenceCount"), CultureInfo.InvariantCulture);
            if (a("DayNumber") != null) r.DayNumber = int.Parse(a("DayNumber"), CultureInfo.InvariantCulture);
            if (a("WeekDays") != null) r.WeekDays = (WeekDays)int.Parse(a("WeekDays"), CultureInfo.InvariantCulture);
            if (a("WeekOfMonth") != null) r.WeekOfMonth = (WeekOfMonth)Enum.Parse(typeof(WeekOfMonth), a("WeekOfMonth"));
            if (a("Month") != null) r.Month = int.Parse(a("Month"), CultureInfo.InvariantCulture);
            return r;
        }

        /// <summary>A sentence such as "every 2 week(s) on Monday, Friday from 09:00 to 10:00 until 3/1/2027".</summary>
        public static string GetDescription(Appointment apt, DayOfWeek firstDayOfWeek)
        {
            var r = apt.RecurrenceInfo;
            string unit = r.Type == RecurrenceType.Daily ? "day" : r.Type == RecurrenceType.Weekly ? "week" : r.Type == RecurrenceType.Monthly ? "month" : "year";
            string text = "every " + r.Periodicity + " " + unit + "(s)";
            if (r.Type == RecurrenceType.Weekly)
            {
                var days = Enumerable.Range(0, 7).Select(i => (DayOfWeek)(((int)firstDayOfWeek + i) % 7)).Where(d => (r.WeekDays & OccurrenceCalculator.Flag(d)) != 0);
                text += " on " + string.Join(", ", days);
            }
            else if (r.Type != RecurrenceType.Daily)
                text += r.WeekOfMonth == WeekOfMonth.None ? " on day " + r.DayNumber : " on the " + r.WeekOfMonth.ToString().ToLower() + " " + r.WeekDays;
            text += " from " + apt.Start.ToShortTimeString() + " to " + apt.End.ToShortTimeString();
            if (r.Range == RecurrenceRange.EndByDate) text += " until " + r.End.ToShortDateString();
            else if (r.Range == RecurrenceRange.OccurrenceCount) text += ", " + r.OccurrenceCount + " time(s)";
            return text;
        }
    }

    /// <summary>Computes a pattern's occurrences: the n-th one (index n, from 0) and those in an interval.</summary>
    public class OccurrenceCalculator
    {
        readonly RecurrenceInfo info;
        OccurrenceCalculator(RecurrenceInfo info) { this.info = info; }
        public static OccurrenceCalculator CreateInstance(RecurrenceInfo info) { return new OccurrenceCalculator(info); }

        internal static WeekDays Flag(DayOfWeek d) { return (WeekDays)(1 << (int)d); }

        /// <summary>Start times of the occurrences in order; stops at the rule's end, or after the given date.</summary>
        IEnumerable<DateTime> Starts(DateTime until)
        {
            var time = info.Start.TimeOfDay;
            var first = info.Start.Date;
            int n = 0, per = Math.Max(1, info.Periodicity);
            for (int step = 0; step < 100000; step++)
            {
                IEnumerable<DateTime> days;
                if (info.Type == RecurrenceType.Daily)
                    days = new[] { first.AddDays(step * per) };
                else if (info.Type == RecurrenceType.Weekly)
                {
                    var week = first.AddDays(-(int)first.DayOfWeek).AddDays(7 * step * per);
                    days = Enumerable.Range(0, 7).Select(i => week.AddDays(i)).Where(d => (info.WeekDays & Flag(d.DayOfWeek)) != 0);
                }
                else
                {
                    var month = info.Type == RecurrenceType.Monthly
                        ? new DateTime(first.Year, first.Month, 1).AddMonths(step * per)
                        : new DateTime(first.Year + step * per, Math.Max(1, Math.Min(12, info.Month)), 1);
                    days = new[] { DayInMonth(month) };
                }
                foreach (var d in days)
                {
                    if (d < first) continue;
                    if (info.Range == RecurrenceRange.EndByDate && d > info.End.Date) yield break;
                    if (info.Range == RecurrenceRange.OccurrenceCount && n >= info.OccurrenceCount) yield break;
                    if (d > until) yield break;
                    n++;
                    yield return d + time;
                }
            }
        }

        DateTime DayInMonth(DateTime month)
        {
            int last = DateTime.DaysInMonth(month.Year, month.Month);
            if (info.WeekOfMonth == WeekOfMonth.None) return month.AddDays(Math.Min(Math.Max(1, info.DayNumber), last) - 1);
            var matches = Enumerable.Range(0, last).Select(i => month.AddDays(i)).Where(d => (info.WeekDays & Flag(d.DayOfWeek)) != 0).ToList();
            return info.WeekOfMonth == WeekOfMonth.Last ? matches.Last() : matches[Math.Min((int)info.WeekOfMonth, matches.Count) - 1];
        }

        public DateTime CalcOccurrenceStartTime(int index) { return Starts(DateTime.MaxValue).Skip(index).First(); }

        /// <summary>The occurrences of the pattern that overlap the interval, each with its RecurrenceIndex.</summary>
        public AppointmentBaseCollection CalcOccurrences(TimeInterval interval, Appointment pattern)
        {
            var list = new AppointmentBaseCollection();
            int i = 0;
            foreach (var s in Starts(interval.End))
            {
                if (interval.Overlaps(s, s + pattern.Duration)) list.Add(Occurrence(pattern, i, s));
                i++;
            }
            return list;
        }

        internal static Appointment Occurrence(Appointment pattern, int index, DateTime start)
        {
            Appointment o;
            if (!pattern.occurrences.TryGetValue(index, out o))
            {
                o = new Appointment(AppointmentType.Occurrence) { updating = true };
                o.CopyFrom(pattern);
                o.Start = start;
                o.RecurrenceIndex = index;
                o.pattern = pattern;
                o.storage = pattern.storage;
                o.updating = false;
                pattern.occurrences[index] = o;
            }
            return o;
        }
    }

    public class PersistentObjectsEventArgs : EventArgs
    {
        public PersistentObjectsEventArgs(IList objects) { Objects = objects; }
        public IList Objects { get; }
    }
    public delegate void PersistentObjectsEventHandler(object sender, PersistentObjectsEventArgs e);

    public class PersistentObjectCancelEventArgs : CancelEventArgs
    {
        public PersistentObjectCancelEventArgs(object o) { Object = o; }
        public object Object { get; }
    }
    public delegate void PersistentObjectCancelEventHandler(object sender, PersistentObjectCancelEventArgs e);

    public class FetchAppointmentsEventArgs : EventArgs
    {
        public FetchAppointmentsEventArgs(TimeInterval interval) { Interval = interval; }
        public TimeInterval Interval { get; }
        public bool ForceReloadAppointments { get; set; }
    }
    public delegate void FetchAppointmentsEventHandler(object sender, FetchAppointmentsEventArgs e);

    public class ReminderBaseAlertNotification
    {
        public bool Handled { get; set; }
    }
    public class ReminderAlertNotification : ReminderBaseAlertNotification
    {
        public ReminderAlertNotification(Reminder reminder) { Reminder = reminder; }
        public Reminder Reminder { get; }
    }
    public class ReminderAlertNotificationCollection : List<ReminderAlertNotification> { }

    /// <summary>The storage's appointments (normal ones and patterns) and how they map to the data source.</summary>
    public class AppointmentStorage : IEnumerable<Appointment>
    {
        readonly SchedulerStorage storage;
        object dataSource;
        internal readonly List<Appointment> items = new List<Appointment>();
        internal AppointmentStorage(SchedulerStorage storage) { this.storage = storage; }

        public bool AutoReload { get; set; } = true;
        public AppointmentMappingInfo Mappings { get; } = new AppointmentMappingInfo();
        public AppointmentCustomFieldMappingCollection CustomFieldMappings { get; } = new AppointmentCustomFieldMappingCollection();
        /// <summary>
        /// Labels and Statuses start empty in this stub, while a DevExpress storage comes with its
        /// default set of labels and statuses.
        /// </summary>
        public AppointmentLabelCollection Labels { get; } = new AppointmentLabelCollection();
        public AppointmentStatusCollection Statuses { get; } = new AppointmentStatusCollection();
        public object DataSource
        {
            get { return dataSource; }
            set
            {
                if (SchedulerStorage.Notifier(dataSource) is IBindingList old) old.ListChanged -= SourceChanged;
                dataSource = value;
                if (SchedulerStorage.Notifier(value) is IBindingList list) list.ListChanged += SourceChanged;
                storage.LoadAppointments(true);
            }
        }
        public void Add(Appointment apt) { storage.Insert(apt); }
        public bool IsNewAppointment(Appointment apt) { return apt.row == null && apt.pattern == null; }
        public IEnumerator<Appointment> GetEnumerator() { return items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }

        void SourceChanged(object sender, ListChangedEventArgs e)
        {
            if (AutoReload && !storage.writing) storage.LoadAppointments(true);
        }
    }

    public class ResourceStorage : IEnumerable<Resource>
    {
        readonly SchedulerStorage storage;
        object dataSource;
        internal readonly ResourceCollection items = new ResourceCollection();
        internal ResourceStorage(SchedulerStorage storage) { this.storage = storage; }

        public ResourceMappingInfo Mappings { get; } = new ResourceMappingInfo();
        public object DataSource
        {
            get { return dataSource; }
            set
            {
                if (SchedulerStorage.Notifier(dataSource) is IBindingList old) old.ListChanged -= SourceChanged;
                dataSource = value;
                if (SchedulerStorage.Notifier(value) is IBindingList list) list.ListChanged += SourceChanged;
                Load();
            }
        }
        public ResourceCollection Items { get { return items; } }
        public Resource GetResourceById(object id)
        {
            return items.FirstOrDefault(r => Equals(r.Id, id) || r.Id != null && id != null && r.Id.ToString() == id.ToString()) ?? Resource.Empty;
        }
        public IEnumerator<Resource> GetEnumerator() { return items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }

        void SourceChanged(object sender, ListChangedEventArgs e) { Load(); }

        /// <summary>Rereads the resources from the data source, keeping each one's Visible flag by Id.</summary>
        internal void Load()
        {
            var table = SchedulerStorage.TableOf(dataSource);
            if (table == null || string.IsNullOrEmpty(Mappings.Id) || !table.Columns.Contains(Mappings.Id)) return;
            var hidden = new HashSet<string>(items.Where(r => !r.Visible).Select(r => Convert.ToString(r.Id)));
            items.Clear();
            foreach (DataRow row in table.Rows)
            {
                if (row.RowState == DataRowState.Deleted) continue;
                var r = new Resource(row[Mappings.Id], SchedulerStorage.Get(row, Mappings.Caption) as string);
                object color = SchedulerStorage.Get(row, Mappings.Color);
                if (color is int) r.Color = Color.FromArgb(255, Color.FromArgb((int)color));
                r.Visible = !hidden.Contains(Convert.ToString(r.Id));
                items.Add(r);
            }
            storage.OnResourcesLoaded();
        }
    }

    public class SchedulerStorage : Component, ISupportInitialize
    {
        int updateCount;
        int raising;
        internal bool writing;
        Timer reminderTimer;
        bool enableReminders = true;
        Action<ReminderAlertNotificationCollection> reminderAlert;
        readonly HashSet<string> alerted = new HashSet<string>();

        public SchedulerStorage() { Appointments = new AppointmentStorage(this); Resources = new ResourceStorage(this); }
        public SchedulerStorage(IContainer container) : this() { container?.Add(this); }

        public AppointmentStorage Appointments { get; }
        public ResourceStorage Resources { get; }
        public bool EnableReminders { get { return enableReminders; } set { enableReminders = value; UpdateReminderTimer(); } }

        public event PersistentObjectsEventHandler AppointmentsInserted;
        public event PersistentObjectsEventHandler AppointmentsChanged;
        public event PersistentObjectsEventHandler AppointmentsDeleted;
        public event PersistentObjectCancelEventHandler AppointmentDeleting;
        public event PersistentObjectCancelEventHandler FilterAppointment;
        public event PersistentObjectsEventHandler ResourcesChanged;
        public event FetchAppointmentsEventHandler FetchAppointments;
        /// <summary>Raised (for the controls) when reminders fall due; checked while a control listens.</summary>
        internal event Action<ReminderAlertNotificationCollection> ReminderAlert
        {
            // This event is internal here and takes an Action, so users of the storage cannot
            // subscribe to it. DevExpress exposes ReminderAlert as a public event of the storage.
            add { reminderAlert += value; UpdateReminderTimer(); }
            remove { reminderAlert -= value; UpdateReminderTimer(); }
        }
        /// <summary>Raised (for the controls) when appointments or resources change.</summary>
        internal event EventHandler Refreshed;

        public void BeginInit() { }
        public void EndInit() { }
        public void BeginUpdate() { updateCount++; }
        public void EndUpdate() { if (updateCount > 0 && --updateCount == 0) Refreshed?.Invoke(this, EventArgs.Empty); }

        public Appointment CreateAppointment(AppointmentType type) { return new Appointment(type); }

        public AppointmentImporter CreateOutlookImporter() { return new Outlook.OutlookImporter(this); }
        public AppointmentExportSynchronizer CreateOutlookExportSynchronizer() { return new Outlook.OutlookExportSynchronizer(this); }

        public AppointmentBaseCollection GetAppointments(DateTime start, DateTime end) { return GetAppointments(new TimeInterval(start, end)); }
        public AppointmentBaseCollection GetAppointments(TimeIntervalCollection intervals) { return GetAppointments(intervals.Interval); }

        /// <summary>
        /// The appointments shown in the interval: normal ones and changed occurrences that overlap it, plus each
        /// pattern's occurrences there that have no exception; FilterAppointment may hide any of them.
        /// </summary>
        public AppointmentBaseCollection GetAppointments(TimeInterval interval)
        {
            var list = new AppointmentBaseCollection();
            foreach (var a in Appointments.items)
            {
                if (a.Type == AppointmentType.Normal)
                {
                    if (interval.Overlaps(a.Start, a.End)) list.Add(a);
                    continue;
                }
                foreach (var o in OccurrenceCalculator.CreateInstance(a.RecurrenceInfo).CalcOccurrences(interval, a))
                    if (!a.exceptions.Any(x => x.RecurrenceIndex == o.RecurrenceIndex)) list.Add(o);
                list.AddRange(a.exceptions.Where(x => x.Type == AppointmentType.ChangedOccurrence && interval.Overlaps(x.Start, x.End)));
            }
            list.RemoveAll(a => { var e = new PersistentObjectCancelEventArgs(a); FilterAppointment?.Invoke(this, e); return e.Cancel; });
            list.Sort((x, y) => x.Start.CompareTo(y.Start));
            return list;
        }

        /// <summary>How many times the appointments were read from the data source.</summary>
        internal int Loads { get; private set; }

        /// <summary>Asks the FetchAppointments handlers for the interval; rereads the data source when one asks.</summary>
        internal void Fetch(TimeInterval interval)
        {
            var e = new FetchAppointmentsEventArgs(interval);
            FetchAppointments?.Invoke(this, e);
            if (e.ForceReloadAppointments) LoadAppointments(true);
        }

        /// <summary>Rereads every appointment from the data source's rows through the mappings.</summary>
        protected internal void LoadAppointments(bool reload)
        {
            Loads++;
            Appointments.items.Clear();
            var table = TableOf(Appointments.DataSource);
            if (table != null)
            {
                var exceptions = new List<Appointment>();
                foreach (DataRow row in table.Rows)
                {
                    if (row.RowState == DataRowState.Deleted) continue;
                    var a = Read(row);
                    if (a.Type == AppointmentType.Normal || a.Type == AppointmentType.Pattern) Appointments.items.Add(a);
                    else if (a.Type != AppointmentType.Occurrence) exceptions.Add(a);
                }
                foreach (var x in exceptions)
                {
                    var p = Appointments.items.FirstOrDefault(a => a.Type == AppointmentType.Pattern && Equals(a.RecurrenceInfo.Id, x.OwnRecurrenceInfo?.Id));
                    if (p == null) continue;
                    x.pattern = p;
                    x.SetRecurrenceInfo(null);
                    p.exceptions.Add(x);
                }
            }
            if (updateCount == 0) Refreshed?.Invoke(this, EventArgs.Empty);
        }

        Appointment Read(DataRow row)
        {
            var m = Appointments.Mappings;
            object type = Get(row, m.Type);
            var a = new Appointment(type == null ? AppointmentType.Normal : (AppointmentType)Convert.ToInt32(type)) { updating = true, storage = this, row = row };
            if (Get(row, m.Start) is DateTime s) a.Start = s;
            if (Get(row, m.End) is DateTime e) a.End = e;
            a.Subject = Get(row, m.Subject) as string;
            a.Description = Get(row, m.Description) as string;
            a.Location = Get(row, m.Location) as string;
            a.AllDay = Get(row, m.AllDay) is bool ad && ad;
            a.LabelId = Get(row, m.Label) is object l ? Convert.ToInt32(l) : 0;
            a.StatusId = Get(row, m.Status) is object st ? Convert.ToInt32(st) : 0;
            a.ResourceId = Get(row, m.ResourceId);
            if (a.Type != AppointmentType.Normal && Get(row, m.RecurrenceInfo) is string rx && rx.Length > 0)
            {
                int index;
                a.SetRecurrenceInfo(RecurrenceInfo.FromXml(rx, out index));
                a.RecurrenceIndex = index;
            }
            if (Get(row, m.ReminderInfo) is string rm && rm.Length > 0)
            {
                a.HasReminder = true;
                a.Reminder.TimeBeforeStart = ReminderXml.Read(rm);
            }
            foreach (var cf in Appointments.CustomFieldMappings)
                a.CustomFields.values[cf.Name] = Get(row, cf.Member) ?? DBNull.Value;
            a.updating = false;
            return a;
        }

        /// <summary>Writes every mapped value of the appointment into its row.</summary>
        void Write(Appointment a)
        {
            var m = Appointments.Mappings;
            var r = a.row;
            writing = true;
            try
            {
                Set(r, m.Type, (int)a.Type);
                Set(r, m.Start, a.Start);
                Set(r, m.End, a.End);
                Set(r, m.Subject, a.Subject);
                Set(r, m.Description, a.Description);
                Set(r, m.Location, a.Location);
                Set(r, m.AllDay, a.AllDay);
                Set(r, m.Label, a.LabelId);
                Set(r, m.Status, a.StatusId);
                Set(r, m.ResourceId, Resource.IsEmptyId(a.ResourceId) ? null : a.ResourceId);
                Set(r, m.RecurrenceInfo, a.Type == AppointmentType.Normal ? null : a.RecurrenceInfo.ToXml(a.Type == AppointmentType.Pattern ? -1 : a.RecurrenceIndex));
                Set(r, m.ReminderInfo, a.HasReminder ? ReminderXml.Write(a.Reminder) : null);
                foreach (var cf in Appointments.CustomFieldMappings)
                    if (a.CustomFields.values.ContainsKey(cf.Name)) Set(r, cf.Member, a.CustomFields.values[cf.Name]);
            }
            finally { writing = false; }
        }

        /// <summary>Adds the appointment: a new row of the data source, then AppointmentsInserted.</summary>
        internal void Insert(Appointment a)
        {
            if (a.row != null) return;
            var table = TableOf(Appointments.DataSource);
            a.storage = this;
            if (a.pattern == null) Appointments.items.Add(a);
            else a.pattern.exceptions.Add(a);
            if (table != null)
            {
                a.row = table.NewRow();
                Write(a);
                writing = true;
                try { table.Rows.Add(a.row); } finally { writing = false; }
            }
            Raise(AppointmentsInserted, a);
        }

        internal void OnAppointmentChanged(Appointment a)
        {
            if (raising > 0) { if (a.row != null) Write(a); return; }
            if (a.Type == AppointmentType.Occurrence)
            {
                // A changed occurrence becomes an exception of its pattern, stored in a row of its own.
                a.Type = AppointmentType.ChangedOccurrence;
                a.pattern.occurrences.Remove(a.RecurrenceIndex);
                Insert(a);
                return;
            }
            if (a.Type == AppointmentType.Pattern) a.occurrences.Clear();
            if (a.row != null) Write(a);
            Raise(AppointmentsChanged, a);
        }

        /// <summary>Removes the appointment after AppointmentDeleting; an occurrence is kept as a deleted occurrence.</summary>
        internal void Delete(Appointment a)
        {
            var e = new PersistentObjectCancelEventArgs(a);
            AppointmentDeleting?.Invoke(this, e);
            if (e.Cancel) return;
            if (a.Type == AppointmentType.Occurrence)
            {
                a.Type = AppointmentType.DeletedOccurrence;
                a.pattern.occurrences.Remove(a.RecurrenceIndex);
                Insert(a);
                return;
            }
            if (a.Type == AppointmentType.ChangedOccurrence)
            {
                // The exception stays, as the deleted occurrence of its pattern.
                a.Type = AppointmentType.DeletedOccurrence;
                if (a.row != null) Write(a);
                Raise(AppointmentsDeleted, a);
                return;
            }
            var gone = new List<Appointment> { a };
            gone.AddRange(a.exceptions);
            Appointments.items.Remove(a);
            a.pattern?.exceptions.Remove(a);
            writing = true;
            try { foreach (var x in gone) if (x.row != null && x.row.RowState != DataRowState.Deleted && x.row.RowState != DataRowState.Detached) x.row.Delete(); }
            finally { writing = false; }
            Raise(AppointmentsDeleted, a);
        }

        void Raise(PersistentObjectsEventHandler handler, Appointment a)
        {
            raising++;
            try { handler?.Invoke(this, new PersistentObjectsEventArgs(new List<Appointment> { a })); }
            finally { raising--; }
            if (updateCount == 0) Refreshed?.Invoke(this, EventArgs.Empty);
        }

        internal void OnResourcesLoaded()
        {
            ResourcesChanged?.Invoke(this, new PersistentObjectsEventArgs(Resources.items));
            Refreshed?.Invoke(this, EventArgs.Empty);
        }

        void UpdateReminderTimer()
        {
            bool on = enableReminders && reminderAlert != null;
            if (on && reminderTimer == null) { reminderTimer = new Timer { Interval = 5000 }; reminderTimer.Tick += (s, e) => CheckReminders(DateTime.Now); reminderTimer.Start(); }
            else if (!on && reminderTimer != null) { reminderTimer.Dispose(); reminderTimer = null; }
        }

        /// <summary>Raises ReminderAlert for each reminder whose alert time has come and that has not alerted yet.</summary>
        internal void CheckReminders(DateTime now)
        {
            var due = new ReminderAlertNotificationCollection();
            foreach (var a in GetAppointments(now.AddDays(-1), now.AddDays(7)))
            {
                if (!a.HasReminder || a.Reminder.AlertTime > now) continue;
                if (alerted.Add(a.Subject + "|" + a.Start.Ticks + "|" + a.Id)) due.Add(new ReminderAlertNotification(a.Reminder));
            }
            if (due.Count > 0) reminderAlert?.Invoke(due);
        }

        /// <summary>What tells of the data source's changes: a binding source itself (it follows its DataMember), else its list.</summary>
        internal static IBindingList Notifier(object source) { return source as BindingSource ?? ListOf(source) as IBindingList; }

        internal static IList ListOf(object source)
        {
            if (source is BindingSource bs) return bs.List;
            if (source is DataTable t) return t.DefaultView;
            return source as IList;
        }

        internal static DataTable TableOf(object source)
        {
            var list = ListOf(source);
            if (list is DataView dv) return dv.Table;
            if (source is DataSet ds && ds.Tables.Count > 0) return ds.Tables[0];
            return null;
        }

        internal static object Get(DataRow row, string column)
        {
            if (string.IsNullOrEmpty(column) || !row.Table.Columns.Contains(column)) return null;
            object v = row[column];
            return v == DBNull.Value ? null : v;
        }

        static void Set(DataRow row, string column, object value)
        {
            if (string.IsNullOrEmpty(column) || !row.Table.Columns.Contains(column)) return;
            var c = row.Table.Columns[column];
            if (c.ReadOnly || c.AutoIncrement || c.Expression.Length > 0) return;
            object v = value ?? DBNull.Value;
            if (v != DBNull.Value && !c.DataType.IsInstanceOfType(v))
                v = c.DataType == typeof(Guid) ? Guid.Parse(v.ToString()) : Convert.ChangeType(v, c.DataType, CultureInfo.InvariantCulture);
            if (!Equals(row[c], v)) row[c] = v;
        }
    }

    /// <summary>The stand-in's ReminderInfo XML: &lt;Reminders&gt;&lt;Reminder TimeBeforeStart="00:15:00" /&gt;&lt;/Reminders&gt;.</summary>
    static class ReminderXml
    {
        internal static string Write(Reminder r)
        {
            var doc = new XmlDocument();
            var root = doc.AppendChild(doc.CreateElement("Reminders"));
            var e = doc.CreateElement("Reminder");
            e.SetAttribute("TimeBeforeStart", r.TimeBeforeStart.ToString("c"));
            e.SetAttribute("AlertTime", r.AlertTime.ToString("s", CultureInfo.InvariantCulture));
            root.AppendChild(e);
            return doc.OuterXml;
        }

        internal static TimeSpan Read(string xml)
        {
            var doc = new XmlDocument();
            doc.LoadXml(xml);
            var e = doc.DocumentElement["Reminder"];
            return e == null || !e.HasAttribute("TimeBeforeStart") ? TimeSpan.FromMinutes(15) : TimeSpan.Parse(e.GetAttribute("TimeBeforeStart"), CultureInfo.InvariantCulture);
        }
    }
}

namespace DevExpress.XtraScheduler.Native
{
    /// <summary>The "any resource" slot (Resource.Empty); its Id is a plain Resource that stands for no resource.</summary>
    public class EmptyResource : Resource
    {
        public EmptyResource() { Id = new Resource(); Caption = "(Any)"; }
    }

    public class AppointmentStartDateComparer : IComparer<Appointment>
    {
        public int Compare(Appointment x, Appointment y) { return x.Start.CompareTo(y.Start); }
    }
}

namespace DevExpress.XtraScheduler.Xml
{
    public static class RecurrenceInfoXmlPersistenceHelper
    {
        /// <summary>
        /// The dateSavingType argument is ignored here, and the XML's dates are always parsed as
        /// written. DevExpress uses this argument when reading the dates.
        /// </summary>
        public static RecurrenceInfo ObjectFromXml(string xml, DateSavingType dateSavingType)
        {
            int index;
            return RecurrenceInfo.FromXml(xml, out index);
        }
    }
}

// The project imports these namespaces and uses nothing from them; an internal type makes them exist.
namespace DevExpress.XtraScheduler.Commands { internal static class Namespace { } }
namespace DevExpress.XtraScheduler.Exceptions { internal static class Namespace { } }
namespace DevExpress.XtraScheduler.Extensions { internal static class Namespace { } }
namespace DevExpress.XtraScheduler.Holidays { internal static class Namespace { } }
namespace DevExpress.XtraScheduler.iCalendar.Components { internal static class Namespace { } }
namespace DevExpress.XtraScheduler.Localization { internal static class Namespace { } }
namespace DevExpress.XtraScheduler.Printing { internal static class Namespace { } }
namespace DevExpress.XtraScheduler.Reporting { internal static class Namespace { } }
namespace DevExpress.XtraScheduler.Services { internal static class Namespace { } }
namespace DevExpress.XtraScheduler.Tools { internal static class Namespace { } }
namespace DevExpress.XtraSchedulerReports.PrintStyles { internal static class Namespace { } }
