// Stand-in for DevExpress (DevExpress.XtraScheduler: SchedulerControl and its views, DevExpress.XtraScheduler.Drawing:
// hit information). The control draws its storage's appointments of the visible interval in a day, work-week,
// week, month or timeline layout and lets the user select, double-click (edit or create), drag, delete and open
// a context menu; each step raises the events the project hooks, in the order a handler can veto it.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraScheduler.Drawing;

namespace DevExpress.XtraScheduler
{
    /// <summary>
    /// A Windows Forms control that draws the appointments of a storage for a visible interval, in
    /// a day, work-week, week, month or timeline layout. Each paint rebuilds the lists of cells,
    /// resource headers and appointment boxes, and mouse hit tests read those lists, so a hit test
    /// always reflects the last paint. The appointments are fetched from the storage only while
    /// painting, and only when the visible interval has grown beyond what was fetched or the
    /// storage was reloaded. Creating, editing, dragging and deleting first check the matching
    /// customization option; under Custom they raise the matching Allow event, and a handler that
    /// clears Allow vetoes the step.
    /// </summary>
    public enum SchedulerViewType { Day, Week, Month, Timeline, WorkWeek, Gantt }
    public enum SchedulerGroupType { None, Date, Resource }
    public enum NavigationButtonVisibility { Auto, Always, Never }
    public enum ToolTipVisibility { Standard, Always, Never }
    public enum RecurrentAppointmentAction { Ask, Cancel, Occurrence, Series }
    public enum RemindersFormDefaultAction { DismissAll, SnoozeAll, Custom }
    public enum AppointmentConflictsMode { Allowed, Forbidden, Custom }
    public enum UsedAppointmentType { All, None, Recurring, NonRecurring, Custom }
    public enum SchedulerMenuItemId { DefaultMenu, AppointmentMenu, RecurrentAppointmentDragMenu, NewAppointment, NewAllDayAppointment, OpenAppointment, DeleteAppointment, Status, Label, OpenOccurrence, OpenSeries }

    public class SchedulerOptionsBehavior
    {
        /// <summary>
        /// Nothing in this stub reads this option. Opening a recurring appointment therefore never
        /// asks whether to edit the occurrence or the series, unlike the library, which asks under
        /// Ask.
        /// </summary>
        public RecurrentAppointmentAction RecurrentAppointmentEditAction { get; set; }
        public RemindersFormDefaultAction RemindersFormDefaultAction { get; set; }
    }

    public class SchedulerOptionsCustomization
    {
        public AppointmentConflictsMode AllowAppointmentConflicts { get; set; }
        public UsedAppointmentType AllowAppointmentCreate { get; set; }
        public UsedAppointmentType AllowAppointmentDelete { get; set; }
        public UsedAppointmentType AllowAppointmentDrag { get; set; }
        public UsedAppointmentType AllowAppointmentDragBetweenResources { get; set; }
        public UsedAppointmentType AllowAppointmentEdit { get; set; }
    }

    public class SchedulerOptionsView
    {
        public ToolTipVisibility ToolTipVisibility { get; set; }
    }

    public class SchedulerOptionsRangeControl
    {
        public DateTime RangeMaximum { get; set; }
        public DateTime RangeMinimum { get; set; }
    }

    public class TimeOfDayInterval
    {
        public TimeOfDayInterval(TimeSpan start, TimeSpan end) { Start = start; End = end; }
        public TimeSpan Start { get; set; }
        public TimeSpan End { get; set; }
    }

    public class TimeRuler
    {
        public bool ShowMinutes { get; set; }
    }
    public class TimeRulerCollection : List<TimeRuler> { }

    public abstract class TimeScale
    {
        public bool Enabled { get; set; } = true;
        public abstract string DisplayName { get; }
        internal abstract DateTime Floor(DateTime d);
        internal abstract DateTime Next(DateTime d);
    }
    public class TimeScaleWeek : TimeScale
    {
        public override string DisplayName { get { return "Week"; } }
        internal override DateTime Floor(DateTime d) { return d.Date.AddDays(-(int)d.DayOfWeek); }
        internal override DateTime Next(DateTime d) { return d.AddDays(7); }
    }
    public class TimeScaleDay : TimeScale
    {
        public override string DisplayName { get { return "Day"; } }
        internal override DateTime Floor(DateTime d) { return d.Date; }
        internal override DateTime Next(DateTime d) { return d.AddDays(1); }
    }
    public class TimeScaleHour : TimeScale
    {
        public override string DisplayName { get { return "Hour"; } }
        internal override DateTime Floor(DateTime d) { return d.Date.AddHours(d.Hour); }
        internal override DateTime Next(DateTime d) { return d.AddHours(1); }
    }
    public class TimeScaleFixedInterval : TimeScale
    {
        public TimeSpan Value { get; set; } = TimeSpan.FromMinutes(15);
        public override string DisplayName { get { return Value.TotalMinutes + " Minutes"; } }
        internal override DateTime Floor(DateTime d) { return new DateTime(d.Ticks - d.Ticks % Value.Ticks); }
        internal override DateTime Next(DateTime d) { return d + Value; }
    }
    public class TimeScaleCollection : List<TimeScale> { }

    public class SchedulerViewAppearance
    {
        public AppearanceObject Appointment { get; } = new AppearanceObject();
    }

    /// <summary>A view of the control: the days (or timeline columns) it shows from the control's Start.</summary>
    public abstract class SchedulerViewBase
    {
        internal SchedulerControl control;
        protected SchedulerViewBase() { ViewInfo = new SchedulerViewInfoBase(this); }
        public abstract SchedulerViewType Type { get; }
        public NavigationButtonVisibility NavigationButtonVisibility { get; set; }
        public SchedulerViewAppearance Appearance { get; } = new SchedulerViewAppearance();
        public SchedulerViewInfoBase ViewInfo { get; }
        public TimeIntervalCollection GetVisibleIntervals() { return ViewInfo.VisibleIntervals; }
        /// <summary>Shows the given days: the control starts at the first interval's start.</summary>
        public void SetVisibleIntervals(TimeIntervalCollection intervals) { if (intervals.Count > 0) control.Start = intervals[0].Start; }
        public void SelectAppointment(Appointment apt) { control.SelectAppointment(apt, true); }
        internal abstract TimeInterval Visible(DateTime start);
    }

    public class DayView : SchedulerViewBase
    {
        public override SchedulerViewType Type { get { return SchedulerViewType.Day; } }
        public int DayCount { get; set; } = 1;
        public TimeSpan TimeScale { get; set; } = TimeSpan.FromMinutes(30);
        public TimeOfDayInterval WorkTime { get; } = new TimeOfDayInterval(TimeSpan.FromHours(8), TimeSpan.FromHours(17));
        public TimeOfDayInterval VisibleTime { get; } = new TimeOfDayInterval(TimeSpan.Zero, TimeSpan.FromHours(24));
        public bool ShowWorkTimeOnly { get; set; }
        public TimeRulerCollection TimeRulers { get; } = new TimeRulerCollection();
        internal override TimeInterval Visible(DateTime start) { return new TimeInterval(start.Date, start.Date.AddDays(Math.Max(1, DayCount))); }
    }

    public class WorkWeekView : DayView
    {
        public override SchedulerViewType Type { get { return SchedulerViewType.WorkWeek; } }
        internal override TimeInterval Visible(DateTime start)
        {
            var monday = start.Date.AddDays(-(((int)start.DayOfWeek + 6) % 7));
            return new TimeInterval(monday, monday.AddDays(5));
        }
    }

    public class WeekView : SchedulerViewBase
    {
        public override SchedulerViewType Type { get { return SchedulerViewType.Week; } }
        public bool ShowStartTime { get; set; } = true;
        public bool ShowEndTime { get; set; }
        public bool ShowTimeAsClock { get; set; }
        internal virtual int Weeks { get { return 1; } }
        internal override TimeInterval Visible(DateTime start)
        {
            var first = start.Date.AddDays(-(((int)start.DayOfWeek - (int)control.FirstDayOfWeek + 7) % 7));
            return new TimeInterval(first, first.AddDays(7 * Weeks));
        }
    }

    public class MonthView : WeekView
    {
        public override SchedulerViewType Type { get { return SchedulerViewType.Month; } }
        public bool CompressWeekend { get; set; }
        public bool ShowWeekend { get; set; } = true;
        public int WeekCount { get; set; } = 5;
        internal override int Weeks { get { return Math.Max(1, WeekCount); } }
    }

    public class TimelineView : SchedulerViewBase
    {
        public override SchedulerViewType Type { get { return SchedulerViewType.Timeline; } }
        public TimeScaleCollection Scales { get; } = new TimeScaleCollection();
        internal int Columns { get { return Math.Max(3, (control.Width - 100) / 80); } }
        internal TimeScale Scale { get { return Scales.FirstOrDefault(s => s.Enabled) ?? new TimeScaleDay(); } }
        internal override TimeInterval Visible(DateTime start)
        {
            var s = Scale.Floor(start);
            var e = s;
            for (int i = 0; i < Columns; i++) e = Scale.Next(e);
            return new TimeInterval(s, e);
        }
    }

    public class SchedulerViewRepository
    {
        internal SchedulerViewRepository(SchedulerControl control)
        {
            foreach (var v in All) v.control = control;
        }
        public DayView DayView { get; } = new DayView();
        public WorkWeekView WorkWeekView { get; } = new WorkWeekView();
        public WeekView WeekView { get; } = new WeekView();
        public MonthView MonthView { get; } = new MonthView();
        public TimelineView TimelineView { get; } = new TimelineView();
        internal IEnumerable<SchedulerViewBase> All { get { return new SchedulerViewBase[] { DayView, WorkWeekView, WeekView, MonthView, TimelineView }; } }
        /// <summary>
        /// A view type with no view here, such as Gantt, falls back to the day view; the library
        /// has a Gantt view of its own.
        /// </summary>
        internal SchedulerViewBase this[SchedulerViewType type] { get { return All.FirstOrDefault(v => v.Type == type) ?? DayView; } }
    }

    public class AppointmentEventArgs : EventArgs
    {
        public AppointmentEventArgs(Appointment apt) { Appointment = apt; }
        public Appointment Appointment { get; }
    }
    public delegate void AppointmentEventHandler(object sender, AppointmentEventArgs e);

    public class AppointmentOperationEventArgs : AppointmentEventArgs
    {
        public AppointmentOperationEventArgs(Appointment apt) : base(apt) { }
        public bool Allow { get; set; } = true;
    }
    public delegate void AppointmentOperationEventHandler(object sender, AppointmentOperationEventArgs e);

    /// <summary>An appointment about to be dropped at a new time (or resource).</summary>
    public class AppointmentDragEventArgs : EventArgs
    {
        /// <summary>
        /// Allow is the only member in this stub, and Drop passes nothing else. The library's
        /// arguments also carry the source and edited appointments, so a handler there can see
        /// where the drop lands; here it cannot.
        /// </summary>
        public bool Allow { get; set; } = true;
    }
    public delegate void AppointmentDragEventHandler(object sender, AppointmentDragEventArgs e);

    public class AppointmentConflictEventArgs : AppointmentEventArgs
    {
        public AppointmentConflictEventArgs(Appointment apt, AppointmentBaseCollection conflicts) : base(apt) { Conflicts = conflicts; }
        /// <summary>The appointments the changed one would overlap; the change goes ahead when the handler empties it.</summary>
        public AppointmentBaseCollection Conflicts { get; }
    }
    public delegate void AppointmentConflictEventHandler(object sender, AppointmentConflictEventArgs e);

    public class AppointmentDisplayTextEventArgs : AppointmentEventArgs
    {
        public AppointmentDisplayTextEventArgs(Appointment apt, string text) : base(apt) { Text = text; }
        public string Text { get; set; }
    }
    public delegate void AppointmentDisplayTextEventHandler(object sender, AppointmentDisplayTextEventArgs e);

    public class ShowFormEventArgs : EventArgs
    {
        public bool Handled { get; set; }
        public DialogResult DialogResult { get; set; }
    }

    public class AppointmentFormEventArgs : ShowFormEventArgs
    {
        public AppointmentFormEventArgs(Appointment apt) { Appointment = apt; }
        public Appointment Appointment { get; }
    }
    public delegate void AppointmentFormEventHandler(object sender, AppointmentFormEventArgs e);

    public class RemindersFormEventArgs : ShowFormEventArgs
    {
        public RemindersFormEventArgs(ReminderAlertNotificationCollection notifications) { AlertNotifications = notifications; }
        public ReminderAlertNotificationCollection AlertNotifications { get; }
    }
    public delegate void RemindersFormEventHandler(object sender, RemindersFormEventArgs e);

    public class InplaceEditorEventArgs : AppointmentEventArgs
    {
        public InplaceEditorEventArgs(Appointment apt) : base(apt) { }
    }
    public delegate void InplaceEditorEventHandler(object sender, InplaceEditorEventArgs e);

    public class DateNavigatorQueryActiveViewTypeEventArgs : EventArgs
    {
        public DateNavigatorQueryActiveViewTypeEventArgs(SchedulerViewType oldType, SchedulerViewType newType) { OldViewType = oldType; NewViewType = newType; }
        public SchedulerViewType OldViewType { get; }
        public SchedulerViewType NewViewType { get; set; }
    }
    public delegate void DateNavigatorQueryActiveViewTypeHandler(object sender, DateNavigatorQueryActiveViewTypeEventArgs e);

    /// <summary>An item of the scheduler's context menu.</summary>
    public class SchedulerMenuItem : DXMenuItem
    {
        public SchedulerMenuItem(SchedulerMenuItemId id, string caption, EventHandler click = null) : base(caption, click) { Id = id; }
        public SchedulerMenuItemId Id { get; }
    }

    /// <summary>The scheduler's context menu (or one of its submenus); the project finds its items by Id.</summary>
    public class SchedulerPopupMenu : DXPopupMenu
    {
        public SchedulerPopupMenu(SchedulerMenuItemId id, string caption = null) : base() { Id = id; Caption = caption; }
        public SchedulerMenuItemId Id { get; }
        public SchedulerMenuItem GetMenuItemById(SchedulerMenuItemId id) { return Items.OfType<SchedulerMenuItem>().FirstOrDefault(i => i.Id == id); }
        public SchedulerPopupMenu GetPopupMenuById(SchedulerMenuItemId id) { return Items.OfType<SchedulerPopupMenu>().FirstOrDefault(i => i.Id == id); }
    }

    public class PreparePopupMenuEventArgs : EventArgs
    {
        public PreparePopupMenuEventArgs(SchedulerPopupMenu menu) { Menu = menu; }
        public SchedulerPopupMenu Menu { get; }
    }
    public delegate void PreparePopupMenuEventHandler(object sender, PreparePopupMenuEventArgs e);
    public class PrepareContextMenuEventArgs : PreparePopupMenuEventArgs
    {
        public PrepareContextMenuEventArgs(SchedulerPopupMenu menu) : base(menu) { }
    }

    public class SchedulerControl : Control, ISupportInitialize
    {
        SchedulerStorage storage;
        SchedulerViewType activeViewType = SchedulerViewType.Day;
        DateTime start = DateTime.Today;
        SchedulerGroupType groupType;
        int updateCount, scrollSlots;
        readonly List<KeyValuePair<Rectangle, Appointment>> boxes = new List<KeyValuePair<Rectangle, Appointment>>();
        readonly List<SelectableIntervalViewInfo> cells = new List<SelectableIntervalViewInfo>();
        readonly List<SelectableIntervalViewInfo> resourceHeaders = new List<SelectableIntervalViewInfo>();
        Appointment dragged;
        Point downAt;
        bool dragging;
        SelectableIntervalViewInfo dropCell;
        TimeInterval fetched;
        int fetchedLoads;

        public SchedulerControl()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            BackColor = Color.White;
            AllowDrop = true;
            Views = new SchedulerViewRepository(this);
            SelectedInterval = new TimeInterval(DateTime.Today.AddHours(8), TimeSpan.FromMinutes(30));
        }

        public SchedulerStorage Storage
        {
            get { return storage; }
            set
            {
                if (storage != null) { storage.Refreshed -= StorageRefreshed; storage.ReminderAlert -= ShowReminders; }
                storage = value;
                if (storage != null) { storage.Refreshed += StorageRefreshed; storage.ReminderAlert += ShowReminders; }
                RefreshData();
            }
        }
        public SchedulerViewRepository Views { get; }
        public DayView DayView { get { return Views.DayView; } }
        public WorkWeekView WorkWeekView { get { return Views.WorkWeekView; } }
        public WeekView WeekView { get { return Views.WeekView; } }
        public MonthView MonthView { get { return Views.MonthView; } }
        public TimelineView TimelineView { get { return Views.TimelineView; } }
        public SchedulerViewBase ActiveView { get { return Views[activeViewType]; } }
        public SchedulerViewType ActiveViewType
        {
            get { return activeViewType; }
            set
            {
                if (value == activeViewType) return;
                activeViewType = value;
                ActiveViewChanged?.Invoke(this, EventArgs.Empty);
                OnVisibleIntervalChanged();
            }
        }
        public DateTime Start
        {
            get { return start; }
            set { start = value.Date; OnVisibleIntervalChanged(); }
        }
        public SchedulerGroupType GroupType { get { return groupType; } set { groupType = value; Invalidate(); } }
        public DayOfWeek FirstDayOfWeek { get { return CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek; } }
        public AppointmentBaseCollection SelectedAppointments { get; } = new AppointmentBaseCollection();
        public Resource SelectedResource { get; private set; } = Resource.Empty;
        public TimeInterval SelectedInterval { get; private set; }
        public SchedulerOptionsBehavior OptionsBehavior { get; } = new SchedulerOptionsBehavior();
        public SchedulerOptionsCustomization OptionsCustomization { get; } = new SchedulerOptionsCustomization();
        public SchedulerOptionsView OptionsView { get; } = new SchedulerOptionsView();
        public SchedulerOptionsRangeControl OptionsRangeControl { get; } = new SchedulerOptionsRangeControl();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public object MenuManager { get; set; }
        public ToolTipController ToolTipController { get; set; }
        /// <summary>
        /// Always true in this stub. The library answers whether its printing library is available.
        /// </summary>
        public bool IsPrintingAvailable { get { return true; } }

        public event EventHandler SelectionChanged;
        public event EventHandler ActiveViewChanged;
        public event EventHandler VisibleIntervalChanged;
        public event AppointmentDisplayTextEventHandler InitAppointmentDisplayText;
        public event AppointmentOperationEventHandler AllowAppointmentDrag;
        public event AppointmentOperationEventHandler AllowAppointmentDragBetweenResources;
        public event AppointmentOperationEventHandler AllowAppointmentDelete;
        public event AppointmentOperationEventHandler AllowAppointmentCreate;
        public event AppointmentOperationEventHandler AllowAppointmentEdit;
        public event AppointmentDragEventHandler AppointmentDrag;
        public event AppointmentConflictEventHandler AllowAppointmentConflicts;
        public event PreparePopupMenuEventHandler PreparePopupMenu;
        public event AppointmentEventHandler InitNewAppointment;
        public event AppointmentFormEventHandler EditAppointmentFormShowing;
        public event InplaceEditorEventHandler InplaceEditorShowing;
        public event RemindersFormEventHandler RemindersFormShowing;
        public event DateNavigatorQueryActiveViewTypeHandler DateNavigatorQueryActiveViewType;

        public void BeginInit() { }
        public void EndInit() { }
        /// <summary>
        /// Only counts the nesting depth here, while Invalidate and RefreshData still redraw
        /// between the calls. The library holds off redrawing until the matching EndUpdate.
        /// </summary>
        public void BeginUpdate() { updateCount++; }
        public void EndUpdate() { if (updateCount > 0 && --updateCount == 0) RefreshData(); }

        /// <summary>Asks the storage for the visible interval's appointments again and redraws.</summary>
        public void RefreshData()
        {
            fetched = null;
            Invalidate();
        }

        /// <summary>Shows the calendar's page in a print preview window, as the report previews do; its Print button prints it.</summary>
        public void ShowPrintPreview()
        {
            // The preview is a single bitmap of the control as it is drawn now. The library's
            // preview lays out the calendar by its print styles and can run to several pages.
            using (var page = new Bitmap(1100, 850)) // a landscape Letter page at 100 dpi
            using (var f = new Form { Text = "Print Preview - Calendar", Size = new Size(800, 600), StartPosition = FormStartPosition.CenterScreen })
            {
                using (var g = Graphics.FromImage(page)) { g.Clear(Color.White); DrawPage(g, new Rectangle(100, 100, 900, 650)); }
                var print = new Button { Text = "Print...", Dock = DockStyle.Top };
                print.Click += (s, e) => Print();
                f.Controls.Add(new PictureBox { Image = page, SizeMode = PictureBoxSizeMode.Zoom, Dock = DockStyle.Fill, BackColor = SystemColors.AppWorkspace });
                f.Controls.Add(print);
                f.ShowDialog(FindForm());
            }
        }

        /// <summary>The print options form: Print prints the calendar on the printer chosen, Preview shows its pages in a print preview.</summary>
        public void ShowPrintOptionsForm()
        {
            DialogResult choice;
            using (var f = new Form { Text = "Print Options", FormBorderStyle = FormBorderStyle.FixedDialog, MinimizeBox = false, MaximizeBox = false, ShowInTaskbar = false, StartPosition = FormStartPosition.CenterParent, ClientSize = new Size(252, 40) })
            {
                var print = new Button { Text = "Print...", DialogResult = DialogResult.OK, Location = new Point(6, 8) };
                var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(170, 8) };
                f.Controls.AddRange(new Control[] { print, new Button { Text = "Preview", DialogResult = DialogResult.Yes, Location = new Point(88, 8) }, cancel });
                f.AcceptButton = print;
                f.CancelButton = cancel;
                choice = f.ShowDialog(FindForm());
            }
            if (choice == DialogResult.Yes) ShowPrintPreview();
            else if (choice == DialogResult.OK) Print();
        }

        void Print()
        {
            using (var doc = new PrintDocument { DocumentName = Text })
            using (var d = new PrintDialog { Document = doc, UseEXDialog = true })
            {
                doc.DefaultPageSettings.Landscape = true;
                doc.PrintPage += (s, e) => DrawPage(e.Graphics, e.MarginBounds);
                if (d.ShowDialog(FindForm()) == DialogResult.OK) doc.Print();
            }
        }

        /// <summary>Draws the calendar as shown, scaled into the page's margins.</summary>
        void DrawPage(Graphics g, Rectangle r)
        {
            using (var bmp = new Bitmap(Math.Max(1, Width), Math.Max(1, Height)))
            {
                DrawToBitmap(bmp, new Rectangle(0, 0, bmp.Width, bmp.Height));
                float k = Math.Min((float)r.Width / bmp.Width, (float)r.Height / bmp.Height);
                g.DrawImage(bmp, r.X, r.Y, bmp.Width * k, bmp.Height * k);
            }
        }

        internal TimeInterval VisibleInterval { get { return ActiveView.Visible(start); } }

        internal void OnVisibleIntervalChanged()
        {
            if (SelectedInterval.Start < VisibleInterval.Start || SelectedInterval.Start >= VisibleInterval.End)
                SelectedInterval = new TimeInterval(VisibleInterval.Start.AddHours(activeViewType == SchedulerViewType.Day || activeViewType == SchedulerViewType.WorkWeek ? 8 : 0),
                    activeViewType == SchedulerViewType.Day || activeViewType == SchedulerViewType.WorkWeek ? DayView.TimeScale : TimeSpan.FromDays(1));
            VisibleIntervalChanged?.Invoke(this, EventArgs.Empty);
            RefreshData();
        }

        void StorageRefreshed(object sender, EventArgs e)
        {
            var shown = new HashSet<Appointment>(storage.Appointments.items.Concat(storage.Appointments.items.SelectMany(a => a.exceptions.Concat(a.occurrences.Values))));
            if (SelectedAppointments.RemoveAll(a => !shown.Contains(a)) > 0) SelectionChanged?.Invoke(this, EventArgs.Empty);
            Invalidate();
        }

        internal IEnumerable<Resource> VisibleResources
        {
            get { return storage == null ? Enumerable.Empty<Resource>() : storage.Resources.items.Where(r => r.Visible); }
        }

        bool Shown(Appointment a)
        {
            if (Resource.IsEmptyId(a.ResourceId)) return true;
            var r = storage.Resources.items.FirstOrDefault(x => Equals(x.Id, a.ResourceId));
            return r == null || r.Visible;
        }

        /// <summary>
        /// The visible interval's appointments, without hidden resources'. FetchAppointments is raised for a new
        /// interval, after RefreshData and after the storage was reloaded other than by a fetch.
        /// </summary>
        internal List<Appointment> VisibleAppointments()
        {
            if (storage == null) return new List<Appointment>();
            var interval = VisibleInterval;
            if (fetched == null || !fetched.Contains(interval) || fetchedLoads != storage.Loads)
            {
                fetched = interval;
                storage.Fetch(interval.Clone());
                fetchedLoads = storage.Loads;
            }
            return storage.GetAppointments(interval).Where(Shown).ToList();
        }

        internal void SelectAppointment(Appointment apt, bool only)
        {
            if (only) SelectedAppointments.Clear();
            if (!SelectedAppointments.Contains(apt)) SelectedAppointments.Add(apt);
            SelectionChanged?.Invoke(this, EventArgs.Empty);
            Invalidate();
        }

        string DisplayText(Appointment a)
        {
            var e = new AppointmentDisplayTextEventArgs(a, a.Subject);
            InitAppointmentDisplayText?.Invoke(this, e);
            return e.Text;
        }

        bool Allowed(UsedAppointmentType mode, AppointmentOperationEventHandler handler, Appointment apt)
        {
            if (mode == UsedAppointmentType.None) return false;
            if (mode == UsedAppointmentType.Recurring && !apt.IsRecurring || mode == UsedAppointmentType.NonRecurring && apt.IsRecurring) return false;
            if (mode != UsedAppointmentType.Custom) return true;
            var e = new AppointmentOperationEventArgs(apt);
            handler?.Invoke(this, e);
            return e.Allow;
        }

        // ---- layout and drawing ----

        const int HeaderHeight = 22, RulerWidth = 52, LineHeight = 17;

        List<Resource> Groups()
        {
            var list = groupType == SchedulerGroupType.None ? new List<Resource>() : VisibleResources.ToList();
            if (list.Count == 0) list.Add(Resource.Empty);
            return list;
        }

        /// <summary>The columns of a day view: (day, resource) in the order the grouping asks.</summary>
        List<KeyValuePair<DateTime, Resource>> Columns(TimeInterval visible)
        {
            var days = Enumerable.Range(0, (int)(visible.End - visible.Start).TotalDays).Select(i => visible.Start.AddDays(i)).ToList();
            var res = Groups();
            return groupType == SchedulerGroupType.Resource
                ? res.SelectMany(r => days.Select(d => new KeyValuePair<DateTime, Resource>(d, r))).ToList()
                : days.SelectMany(d => res.Select(r => new KeyValuePair<DateTime, Resource>(d, r))).ToList();
        }

        static bool InGroup(Appointment a, Resource r) { return r is Native.EmptyResource || Resource.IsEmptyId(a.ResourceId) || Equals(a.ResourceId, r.Id); }

        Color LabelColor(Appointment a)
        {
            var labels = storage.Appointments.Labels;
            var c = a.LabelId >= 0 && a.LabelId < labels.Count ? labels[a.LabelId].Color : Color.White;
            return c.IsEmpty || c.A == 0 ? Color.White : c;
        }

        Color StatusColor(Appointment a)
        {
            var statuses = storage.Appointments.Statuses;
            return a.StatusId >= 0 && a.StatusId < statuses.Count ? statuses[a.StatusId].Color : Color.SteelBlue;
        }

        void Layout(Graphics g)
        {
            boxes.Clear(); cells.Clear(); resourceHeaders.Clear();
            if (storage == null) return;
            var apts = VisibleAppointments();
            var visible = VisibleInterval;
            if (ActiveView is DayView) LayoutDays(g, visible, apts);
            else if (ActiveView is TimelineView) LayoutTimeline(g, visible, apts);
            else LayoutWeeks(g, visible, apts);
        }

        void LayoutDays(Graphics g, TimeInterval visible, List<Appointment> apts)
        {
            var view = (DayView)ActiveView;
            var cols = Columns(visible);
            var from = view.ShowWorkTimeOnly ? view.WorkTime.Start : view.VisibleTime.Start;
            var to = view.ShowWorkTimeOnly ? view.WorkTime.End : view.VisibleTime.End;
            var step = view.TimeScale > TimeSpan.Zero ? view.TimeScale : TimeSpan.FromMinutes(30);
            int slots = Math.Max(1, (int)Math.Ceiling((to - from).Ticks / (double)step.Ticks));
            bool grouped = groupType != SchedulerGroupType.None;
            var allDay = apts.Where(a => a.AllDay || a.Duration >= TimeSpan.FromDays(1)).ToList();
            int top = HeaderHeight * (grouped ? 2 : 1), allDayHeight = LineHeight * Math.Max(1, allDay.Count) + 4;
            int bodyTop = top + allDayHeight;
            float colWidth = Math.Max(1f, (Width - RulerWidth) / (float)Math.Max(1, cols.Count));
            int slotHeight = Math.Max(LineHeight + 1, (Height - bodyTop) / slots);
            scrollSlots = Math.Max(0, Math.Min(scrollSlots, slots - (Height - bodyTop) / slotHeight));

            g.FillRectangle(SystemBrushes.Control, 0, 0, Width, top);
            for (int c = 0; c < cols.Count; c++)
            {
                var x = RulerWidth + c * colWidth;
                var day = cols[c].Key; var res = cols[c].Value;
                var dayRect = Rectangle.Round(new RectangleF(x, grouped ? (groupType == SchedulerGroupType.Resource ? HeaderHeight : 0) : 0, colWidth, HeaderHeight));
                DrawHeader(g, dayRect, day.ToString(cols.Count > 7 ? "ddd d" : "dddd, MMMM d"), day == DateTime.Today);
                if (grouped)
                {
                    var resRect = Rectangle.Round(new RectangleF(x, groupType == SchedulerGroupType.Resource ? 0 : HeaderHeight, colWidth, HeaderHeight));
                    DrawHeader(g, resRect, res.Caption, false, res.Color);
                    resourceHeaders.Add(new SelectableIntervalViewInfo(resRect, new TimeInterval(day, day.AddDays(1)), res));
                }
                var adRect = Rectangle.Round(new RectangleF(x, top, colWidth, allDayHeight));
                g.FillRectangle(Brushes.AliceBlue, adRect);
                g.DrawRectangle(Pens.Silver, adRect);
                cells.Add(new SelectableIntervalViewInfo(adRect, new TimeInterval(day, day.AddDays(1)), res) { AllDay = true });
                for (int s = 0; s < slots; s++)
                {
                    int y = bodyTop + (s - scrollSlots) * slotHeight;
                    if (y < bodyTop) continue;
                    var slotStart = day + from + TimeSpan.FromTicks(step.Ticks * s);
                    var rect = Rectangle.Round(new RectangleF(x, y, colWidth, slotHeight));
                    bool work = slotStart.TimeOfDay >= view.WorkTime.Start && slotStart.TimeOfDay < view.WorkTime.End && !IsWeekend(day);
                    g.FillRectangle(work ? Brushes.White : Brushes.WhiteSmoke, rect);
                    g.DrawLine(Pens.Gainsboro, rect.Left, rect.Top, rect.Right, rect.Top);
                    g.DrawLine(Pens.Silver, rect.Left, rect.Top, rect.Left, rect.Bottom);
                    var cell = new SelectableIntervalViewInfo(rect, new TimeInterval(slotStart, step), res);
                    cells.Add(cell);
                    DrawSelection(g, cell);
                }
                // Appointments of the column, side by side where they overlap.
                var mine = apts.Where(a => !allDay.Contains(a) && a.Start < day.AddDays(1) && a.End > day && InGroup(a, res)).OrderBy(a => a.Start).ToList();
                var lanes = Lanes(mine);
                foreach (var a in mine)
                {
                    int laneCount = LaneCount(a, mine, lanes);
                    double y1 = ((a.Start < day ? day : a.Start) - day - from).Ticks / (double)step.Ticks - scrollSlots;
                    double y2 = ((a.End > day.AddDays(1) ? day.AddDays(1) : a.End) - day - from).Ticks / (double)step.Ticks - scrollSlots;
                    float w = (colWidth - 8) / laneCount;
                    var r = Rectangle.Round(new RectangleF(x + 6 + lanes[a] * w, bodyTop + (float)Math.Max(0, y1) * slotHeight, w - 2, (float)Math.Max(LineHeight, (y2 - Math.Max(0, y1)) * slotHeight) - 1));
                    if (y2 > 0) DrawAppointment(g, r, a, true);
                }
                int adY = top + 2;
                foreach (var a in allDay.Where(a => a.Start < day.AddDays(1) && a.End > day && InGroup(a, res)))
                {
                    DrawAppointment(g, Rectangle.Round(new RectangleF(x + 2, adY, colWidth - 4, LineHeight - 1)), a, false);
                    adY += LineHeight;
                }
            }
            g.FillRectangle(SystemBrushes.Control, 0, bodyTop, RulerWidth, Height - bodyTop);
            for (int s = 0; s < slots; s++)
            {
                int y = bodyTop + (s - scrollSlots) * slotHeight;
                if (y < bodyTop) continue;
                var t = DateTime.Today + from + TimeSpan.FromTicks(step.Ticks * s);
                if (t.Minute == 0 || view.TimeRulers.Any(r => r.ShowMinutes))
                    g.DrawString(t.ToString(t.Minute == 0 ? "HH:00" : ":mm"), Font, t.Minute == 0 ? Brushes.Black : Brushes.Gray, 4, y + 1);
            }
        }

        void LayoutWeeks(Graphics g, TimeInterval visible, List<Appointment> apts)
        {
            var view = (WeekView)ActiveView;
            int weeks = view.Weeks;
            // A month view without weekends leaves out Saturday and Sunday.
            var offsets = Enumerable.Range(0, 7).Where(d => !(view is MonthView m && !m.ShowWeekend && IsWeekend(visible.Start.AddDays(d)))).ToList();
            float w = Width / (float)offsets.Count, h = (Height - HeaderHeight) / (float)weeks;
            g.FillRectangle(SystemBrushes.Control, 0, 0, Width, HeaderHeight);
            for (int c = 0; c < offsets.Count; c++)
                DrawHeader(g, Rectangle.Round(new RectangleF(c * w, 0, w, HeaderHeight)), visible.Start.AddDays(offsets[c]).ToString("dddd"), false);
            for (int i = 0; i < weeks * offsets.Count; i++)
            {
                var day = visible.Start.AddDays(i / offsets.Count * 7 + offsets[i % offsets.Count]);
                var rect = Rectangle.Round(new RectangleF(i % offsets.Count * w, HeaderHeight + i / offsets.Count * h, w, h));
                g.FillRectangle(day.Month % 2 == 0 ? Brushes.White : Brushes.Ivory, rect);
                g.DrawRectangle(Pens.Silver, rect);
                var cell = new SelectableIntervalViewInfo(rect, new TimeInterval(day, day.AddDays(1)), Resource.Empty);
                cells.Add(cell);
                DrawSelection(g, cell);
                g.DrawString(day.Day == 1 || i == 0 ? day.ToString("MMM d") : day.Day.ToString(), Font, day == DateTime.Today ? Brushes.Red : Brushes.Black, rect.Right - 48, rect.Top + 1);
                int y = rect.Top + LineHeight;
                foreach (var a in apts.Where(a => a.Start < day.AddDays(1) && a.End > day || a.Start == day && a.End == day))
                {
                    if (y + LineHeight > rect.Bottom) { g.DrawString("...", Font, Brushes.Gray, rect.Right - 18, rect.Bottom - LineHeight); break; }
                    DrawAppointment(g, new Rectangle(rect.Left + 2, y, rect.Width - 4, LineHeight - 1), a, false, view);
                    y += LineHeight;
                }
            }
        }

        static bool IsWeekend(DateTime d) { return d.DayOfWeek == DayOfWeek.Saturday || d.DayOfWeek == DayOfWeek.Sunday; }

        void LayoutTimeline(Graphics g, TimeInterval visible, List<Appointment> apts)
        {
            var view = (TimelineView)ActiveView;
            var scale = view.Scale;
            var starts = new List<DateTime>();
            for (var d = visible.Start; d < visible.End; d = scale.Next(d)) starts.Add(d);
            var rows = Groups();
            const int left = 100;
            float w = (Width - left) / (float)starts.Count, h = (Height - HeaderHeight) / (float)rows.Count;
            g.FillRectangle(SystemBrushes.Control, 0, 0, Width, HeaderHeight);
            for (int c = 0; c < starts.Count; c++)
                DrawHeader(g, Rectangle.Round(new RectangleF(left + c * w, 0, w, HeaderHeight)), starts[c].ToString(scale is TimeScaleHour || scale is TimeScaleFixedInterval ? "HH:mm" : "ddd d MMM"), false);
            for (int r = 0; r < rows.Count; r++)
            {
                var res = rows[r];
                var head = Rectangle.Round(new RectangleF(0, HeaderHeight + r * h, left, h));
                DrawHeader(g, head, res.Caption, false, res.Color);
                resourceHeaders.Add(new SelectableIntervalViewInfo(head, visible, res));
                for (int c = 0; c < starts.Count; c++)
                {
                    var rect = Rectangle.Round(new RectangleF(left + c * w, HeaderHeight + r * h, w, h));
                    g.FillRectangle(Brushes.White, rect);
                    g.DrawRectangle(Pens.Gainsboro, rect);
                    var cell = new SelectableIntervalViewInfo(rect, new TimeInterval(starts[c], scale.Next(starts[c])), res);
                    cells.Add(cell);
                    DrawSelection(g, cell);
                }
                // Each appointment covers the whole cells its time falls in; lanes keep those spans apart.
                var ends = new List<int>();
                foreach (var a in apts.Where(a => InGroup(a, res)))
                {
                    int c1 = Math.Max(0, starts.FindLastIndex(d => d <= a.Start)), c2 = Math.Max(c1, starts.FindLastIndex(d => d < a.End));
                    int lane = ends.FindIndex(e => e < c1);
                    if (lane < 0) { lane = ends.Count; ends.Add(c2); } else ends[lane] = c2;
                    float x1 = left + c1 * w, x2 = left + (c2 + 1) * w;
                    DrawAppointment(g, Rectangle.Round(new RectangleF(x1, HeaderHeight + r * h + 4 + lane * LineHeight, Math.Max(6, x2 - x1), LineHeight - 1)), a, false);
                }
            }
        }

        /// <summary>Gives each appointment the first lane where it overlaps nothing earlier.</summary>
        static Dictionary<Appointment, int> Lanes(List<Appointment> apts)
        {
            var lanes = new Dictionary<Appointment, int>();
            var ends = new List<DateTime>();
            foreach (var a in apts.OrderBy(x => x.Start))
            {
                int i = ends.FindIndex(e => e <= a.Start);
                if (i < 0) { i = ends.Count; ends.Add(a.End); } else ends[i] = a.End;
                lanes[a] = i;
            }
            return lanes;
        }

        /// <summary>How many lanes the appointment's group of (transitively) overlapping appointments takes.</summary>
        static int LaneCount(Appointment a, List<Appointment> all, Dictionary<Appointment, int> lanes)
        {
            var group = new HashSet<Appointment> { a };
            for (bool grew = true; grew;)
            {
                grew = false;
                foreach (var x in all)
                    if (!group.Contains(x) && group.Any(y => x.Start < y.End && x.End > y.Start)) grew = group.Add(x);
            }
            return group.Max(x => lanes[x]) + 1;
        }

        void DrawHeader(Graphics g, Rectangle r, string text, bool today, Color color = default(Color))
        {
            using (var b = new SolidBrush(today ? Color.LightGoldenrodYellow : color.IsEmpty ? SystemColors.Control : color)) g.FillRectangle(b, r);
            g.DrawRectangle(SystemPens.ControlDark, r);
            TextRenderer.DrawText(g, text, Font, r, SystemColors.ControlText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }

        void DrawSelection(Graphics g, SelectableIntervalViewInfo cell)
        {
            bool selected = SelectedAppointments.Count == 0 && SelectedInterval.Start < cell.Interval.End && SelectedInterval.End > cell.Interval.Start
                && (cell.Resource is Native.EmptyResource || Equals(cell.Resource.Id, SelectedResource.Id)) && !cell.AllDay;
            if (selected) using (var b = new SolidBrush(Color.FromArgb(80, SystemColors.Highlight))) g.FillRectangle(b, cell.Bounds);
            if (dragging && dropCell == cell) g.DrawRectangle(Pens.Blue, cell.Bounds.X + 1, cell.Bounds.Y + 1, cell.Bounds.Width - 3, cell.Bounds.Height - 3);
        }

        void DrawAppointment(Graphics g, Rectangle r, Appointment a, bool tall, WeekView week = null)
        {
            if (r.Width <= 0 || r.Height <= 0) return;
            boxes.Add(new KeyValuePair<Rectangle, Appointment>(r, a));
            using (var b = new SolidBrush(LabelColor(a))) g.FillRectangle(b, r);
            using (var b = new SolidBrush(StatusColor(a))) g.FillRectangle(b, r.X, r.Y, 5, r.Height);
            g.DrawRectangle(SelectedAppointments.Contains(a) ? new Pen(Color.Black, 2) : Pens.Gray, r);
            string text = DisplayText(a) ?? "";
            if (week != null && !a.AllDay)
                text = (week.ShowStartTime ? a.Start.ToString("HH:mm") + " " : "") + (week.ShowEndTime ? a.End.ToString("HH:mm") + " " : "") + text;
            if (a.IsRecurring) text = "\u21bb " + text;
            var flags = TextFormatFlags.EndEllipsis | (tall && ActiveView.Appearance.Appointment.TextOptions.WordWrap != WordWrap.NoWrap ? TextFormatFlags.WordBreak : TextFormatFlags.SingleLine);
            TextRenderer.DrawText(g, text, Font, new Rectangle(r.X + 7, r.Y + 1, r.Width - 8, r.Height - 2), Color.Black, flags);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Layout(e.Graphics);
        }

        // ---- input ----

        internal Appointment AppointmentAt(Point p) { return boxes.LastOrDefault(b => b.Key.Contains(p)).Value; }
        internal SelectableIntervalViewInfo CellAt(Point p) { return cells.FirstOrDefault(c => c.Bounds.Contains(p)); }
        internal SelectableIntervalViewInfo ResourceHeaderAt(Point p) { return resourceHeaders.FirstOrDefault(c => c.Bounds.Contains(p)); }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            Focus();
            var apt = AppointmentAt(e.Location);
            if (apt != null)
            {
                if (!SelectedAppointments.Contains(apt) || ModifierKeys != Keys.Control) SelectAppointment(apt, ModifierKeys != Keys.Control);
                if (e.Button == MouseButtons.Left) { dragged = apt; downAt = e.Location; }
            }
            else if (CellAt(e.Location) is SelectableIntervalViewInfo cell)
            {
                SelectedInterval = ModifierKeys == Keys.Shift && cell.Interval.Start >= SelectedInterval.Start ? new TimeInterval(SelectedInterval.Start, cell.Interval.End) : cell.Interval.Clone();
                SelectedResource = cell.Resource;
                bool had = SelectedAppointments.Count > 0;
                SelectedAppointments.Clear();
                if (had) SelectionChanged?.Invoke(this, EventArgs.Empty);
                Invalidate();
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (dragged != null && e.Button == MouseButtons.Left && (Math.Abs(e.X - downAt.X) > 4 || Math.Abs(e.Y - downAt.Y) > 4))
            {
                dragging = true;
                Cursor = Cursors.SizeAll;
                var cell = CellAt(e.Location);
                if (cell != dropCell) { dropCell = cell; Invalidate(); }
            }
            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (dragging && dropCell != null) Drop(dragged, dropCell);
            dragging = false; dragged = null; dropCell = null; Cursor = Cursors.Default;
            Invalidate();
            base.OnMouseUp(e);
            if (e.Button == MouseButtons.Right) ShowMenu(e.Location);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            if (ActiveView is DayView) { scrollSlots = Math.Max(0, scrollSlots - Math.Sign(e.Delta) * 2); Invalidate(); }
            else Start = Start.AddDays(-Math.Sign(e.Delta) * 7);
            base.OnMouseWheel(e);
        }

        protected override void OnDragOver(DragEventArgs drgevent)
        {
            base.OnDragOver(drgevent);
            if (drgevent.Data.GetDataPresent(typeof(SchedulerDragData))) drgevent.Effect = DragDropEffects.Copy;
        }

        /// <summary>Dragged-in appointments: added at the cell dropped on (the primary one's start), in its resource.</summary>
        protected override void OnDragDrop(DragEventArgs drgevent)
        {
            base.OnDragDrop(drgevent);
            var data = drgevent.Data.GetData(typeof(SchedulerDragData)) as SchedulerDragData;
            var cell = CellAt(PointToClient(new Point(drgevent.X, drgevent.Y)));
            if (data == null || cell == null || data.Appointments.Count == 0) return;
            var offset = cell.Interval.Start - data.Appointments[Math.Min(data.PrimaryAppointmentIndex, data.Appointments.Count - 1)].Start;
            foreach (var a in data.Appointments)
            {
                a.Start += offset;
                if (!(cell.Resource is Native.EmptyResource)) a.ResourceId = cell.Resource.Id;
                if (Allowed(OptionsCustomization.AllowAppointmentCreate, AllowAppointmentCreate, a)) storage.Appointments.Add(a);
            }
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            var p = PointToClient(MousePosition);
            var apt = AppointmentAt(p);
            if (apt != null) EditAppointment(apt);
            else if (CellAt(p) is SelectableIntervalViewInfo cell) CreateAppointment(cell.AllDay);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Delete) DeleteSelected();
            else if (e.KeyCode == Keys.Enter && SelectedAppointments.Count > 0) EditAppointment(SelectedAppointments[0]);
        }

        /// <summary>Typing on a selected cell creates an appointment there in place: the text typed is its subject.</summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            var cell = cells.FirstOrDefault(c => c.Interval.Start == SelectedInterval.Start && (c.Resource is Native.EmptyResource || Equals(c.Resource.Id, SelectedResource.Id)));
            if (char.IsControl(e.KeyChar) || SelectedAppointments.Count > 0 || cell == null) return;
            var apt = new Appointment { Start = SelectedInterval.Start, End = SelectedInterval.End, ResourceId = SelectedResource.Id };
            if (!Allowed(OptionsCustomization.AllowAppointmentCreate, AllowAppointmentCreate, apt)) return;
            InitNewAppointment?.Invoke(this, new AppointmentEventArgs(apt));
            InplaceEditorShowing?.Invoke(this, new InplaceEditorEventArgs(apt));
            var box = new TextBox { Bounds = cell.Bounds, Text = e.KeyChar.ToString() };
            bool done = false;
            Action<bool> finish = keep =>
            {
                if (done) return;
                done = true;
                if (keep && box.Text.Trim().Length > 0) { apt.Subject = box.Text; storage.Appointments.Add(apt); }
                Controls.Remove(box);
                BeginInvoke(new MethodInvoker(box.Dispose));
                Focus();
            };
            box.KeyDown += (s, k) => { if (k.KeyCode == Keys.Enter || k.KeyCode == Keys.Escape) { k.SuppressKeyPress = true; finish(k.KeyCode == Keys.Enter); } };
            box.LostFocus += (s, k) => finish(true);
            Controls.Add(box);
            box.Focus();
            box.SelectionStart = box.Text.Length;
            e.Handled = true;
        }

        void DeleteSelected()
        {
            foreach (var a in SelectedAppointments.ToList())
                if (Allowed(OptionsCustomization.AllowAppointmentDelete, AllowAppointmentDelete, a)) a.Delete();
        }

        /// <summary>Moves the appointment to the cell (and its resource) once every drag event allows it.</summary>
        internal void Drop(Appointment apt, SelectableIntervalViewInfo cell)
        {
            if (!Allowed(OptionsCustomization.AllowAppointmentDrag, AllowAppointmentDrag, apt)) return;
            bool otherResource = !(cell.Resource is Native.EmptyResource) && !Equals(cell.Resource.Id, apt.ResourceId);
            if (otherResource && !Allowed(OptionsCustomization.AllowAppointmentDragBetweenResources, AllowAppointmentDragBetweenResources, apt)) return;
            var edited = apt.Copy();
            edited.Start = ActiveView is DayView && !cell.AllDay ? cell.Interval.Start : cell.Interval.Start.Date + apt.Start.TimeOfDay;
            if (otherResource) edited.ResourceId = cell.Resource.Id;
            var de = new AppointmentDragEventArgs();
            AppointmentDrag?.Invoke(this, de);
            if (!de.Allow || !ConflictsAllowed(apt, edited)) return;
            apt.updating = true;
            apt.Start = edited.Start;
            apt.ResourceId = edited.ResourceId;
            apt.updating = false;
            apt.OnChanged();
        }

        bool ConflictsAllowed(Appointment apt, Appointment edited)
        {
            var conflicts = new AppointmentBaseCollection();
            conflicts.AddRange(storage.GetAppointments(edited.Start, edited.End).Where(x => x != apt && x.Start < edited.End && x.End > edited.Start && Equals(x.ResourceId, edited.ResourceId)));
            if (OptionsCustomization.AllowAppointmentConflicts == AppointmentConflictsMode.Allowed) return true;
            if (OptionsCustomization.AllowAppointmentConflicts == AppointmentConflictsMode.Custom)
                AllowAppointmentConflicts?.Invoke(this, new AppointmentConflictEventArgs(apt, conflicts));
            return conflicts.Count == 0;
        }

        /// <summary>Opens the appointment: EditAppointmentFormShowing, or the stand-in's own edit form when no handler shows one.</summary>
        internal void EditAppointment(Appointment apt)
        {
            if (!Allowed(OptionsCustomization.AllowAppointmentEdit, AllowAppointmentEdit, apt)) return;
            ShowEditForm(apt);
        }

        /// <summary>A new appointment in the selected interval and resource: InitNewAppointment, then the edit form.</summary>
        internal void CreateAppointment(bool allDay)
        {
            var apt = new Appointment { Start = SelectedInterval.Start, End = SelectedInterval.End, ResourceId = SelectedResource.Id, AllDay = allDay };
            if (!Allowed(OptionsCustomization.AllowAppointmentCreate, AllowAppointmentCreate, apt)) return;
            InitNewAppointment?.Invoke(this, new AppointmentEventArgs(apt));
            ShowEditForm(apt);
        }

        void ShowEditForm(Appointment apt)
        {
            var e = new AppointmentFormEventArgs(apt);
            EditAppointmentFormShowing?.Invoke(this, e);
            if (e.Handled) { Invalidate(); return; }
            using (var f = new AppointmentEditForm(apt, storage))
                if (f.ShowDialog(FindForm()) == DialogResult.OK && storage.Appointments.IsNewAppointment(apt)) storage.Appointments.Add(apt);
            Invalidate();
        }

        void ShowMenu(Point p)
        {
            var apt = AppointmentAt(p);
            SchedulerPopupMenu menu;
            if (apt != null)
            {
                menu = new SchedulerPopupMenu(SchedulerMenuItemId.AppointmentMenu);
                menu.Items.Add(new SchedulerMenuItem(SchedulerMenuItemId.OpenAppointment, "&Open", (s, e) => EditAppointment(apt)));
                var status = new SchedulerPopupMenu(SchedulerMenuItemId.Status, "Show Time &As");
                for (int i = 0; i < storage.Appointments.Statuses.Count; i++) { int id = i; status.Items.Add(new SchedulerMenuItem(SchedulerMenuItemId.Status, storage.Appointments.Statuses[i].MenuCaption, (s, e) => apt.StatusId = id)); }
                var label = new SchedulerPopupMenu(SchedulerMenuItemId.Label, "&Label As");
                for (int i = 0; i < storage.Appointments.Labels.Count; i++) { int id = i; label.Items.Add(new SchedulerMenuItem(SchedulerMenuItemId.Label, storage.Appointments.Labels[i].MenuCaption, (s, e) => apt.LabelId = id)); }
                menu.Items.Add(status);
                menu.Items.Add(label);
                menu.Items.Add(new SchedulerMenuItem(SchedulerMenuItemId.DeleteAppointment, "&Delete", (s, e) => DeleteSelected()) { BeginGroup = true });
            }
            else
            {
                menu = new SchedulerPopupMenu(SchedulerMenuItemId.DefaultMenu);
                menu.Items.Add(new SchedulerMenuItem(SchedulerMenuItemId.NewAppointment, "New App&ointment", (s, e) => CreateAppointment(false)));
                menu.Items.Add(new SchedulerMenuItem(SchedulerMenuItemId.NewAllDayAppointment, "New All Day &Event", (s, e) => CreateAppointment(true)));
            }
            PreparePopupMenu?.Invoke(this, new PreparePopupMenuEventArgs(menu));
            menu.Show(this, p);
        }

        void ShowReminders(ReminderAlertNotificationCollection due)
        {
            var e = new RemindersFormEventArgs(due);
            RemindersFormShowing?.Invoke(this, e);
            if (e.Handled || due.All(n => n.Handled)) return;
            var text = string.Join(Environment.NewLine, due.Where(n => !n.Handled).Select(n => n.Reminder.Appointment.Start.ToString("g") + "  " + n.Reminder.Appointment.Subject));
            // Where the library opens its reminders form with snooze and dismiss, this stub shows
            // a plain message box listing the unhandled alerts. Nothing is snoozed or dismissed by
            // closing it.
            MessageBox.Show(FindForm(), text, "Reminders", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>Picked days from a date navigator: the view the handlers choose, starting at the first day.</summary>
        internal void ShowDays(DateTime first, int days)
        {
            var type = days <= 1 ? SchedulerViewType.Day : days <= 5 ? SchedulerViewType.WorkWeek : days <= 7 ? SchedulerViewType.Week : SchedulerViewType.Month;
            var e = new DateNavigatorQueryActiveViewTypeEventArgs(activeViewType, type);
            DateNavigatorQueryActiveViewType?.Invoke(this, e);
            if (e.NewViewType == SchedulerViewType.Day) DayView.DayCount = Math.Max(1, days);
            start = first.Date;
            if (e.NewViewType != activeViewType) ActiveViewType = e.NewViewType;
            else OnVisibleIntervalChanged();
        }
    }

    /// <summary>The stand-in's own appointment form: subject, location, times and description.</summary>
    class AppointmentEditForm : Form
    {
        public AppointmentEditForm(Appointment apt, SchedulerStorage storage)
        {
            Text = "Appointment";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new Size(380, 250);
            var subject = new TextBox { Text = apt.Subject, Bounds = new Rectangle(90, 10, 280, 22) };
            var location = new TextBox { Text = apt.Location, Bounds = new Rectangle(90, 38, 280, 22) };
            var start = new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = "g", Value = apt.Start, Bounds = new Rectangle(90, 66, 180, 22) };
            var end = new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = "g", Value = apt.End, Bounds = new Rectangle(90, 94, 180, 22) };
            var description = new TextBox { Text = apt.Description, Multiline = true, Bounds = new Rectangle(90, 122, 280, 80) };
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Bounds = new Rectangle(214, 215, 75, 25) };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Bounds = new Rectangle(295, 215, 75, 25) };
            int y = 13;
            foreach (var caption in new[] { "Subject:", "Location:", "Start:", "End:", "Description:" }) { Controls.Add(new Label { Text = caption, Bounds = new Rectangle(10, y, 78, 20) }); y += 28; }
            Controls.AddRange(new Control[] { subject, location, start, end, description, ok, cancel });
            AcceptButton = ok; CancelButton = cancel;
            ok.Click += (s, e) =>
            {
                bool isNew = storage == null || storage.Appointments.IsNewAppointment(apt);
                apt.updating = true;
                apt.Subject = subject.Text; apt.Location = location.Text; apt.Description = description.Text;
                apt.Start = start.Value; apt.End = end.Value;
                apt.updating = false;
                if (!isNew) apt.OnChanged();
            };
        }
    }
}

namespace DevExpress.XtraScheduler.Drawing
{
    public enum SchedulerHitTest { None, Cell, AllDayArea, AppointmentContent, ResourceHeader }

    /// <summary>A cell of the view (or a resource header): its bounds, time interval and resource.</summary>
    public class SelectableIntervalViewInfo
    {
        internal SelectableIntervalViewInfo(Rectangle bounds, TimeInterval interval, Resource resource) { Bounds = bounds; Interval = interval; Resource = resource; }
        public Rectangle Bounds { get; }
        public TimeInterval Interval { get; }
        public Resource Resource { get; }
        internal bool AllDay { get; set; }
    }

    /// <summary>An appointment as drawn (what a tooltip over it shows).</summary>
    public class AppointmentViewInfo
    {
        internal AppointmentViewInfo(Appointment appointment) { Appointment = appointment; }
        public Appointment Appointment { get; }
    }

    public class SchedulerHitInfo
    {
        internal SchedulerHitInfo(SchedulerHitTest hitTest, SelectableIntervalViewInfo viewInfo) { HitTest = hitTest; ViewInfo = viewInfo; }
        public SchedulerHitTest HitTest { get; }
        public SelectableIntervalViewInfo ViewInfo { get; }
    }

    /// <summary>What a view shows: its visible days and what lies under a point of the control.</summary>
    public class SchedulerViewInfoBase
    {
        readonly SchedulerViewBase view;
        internal SchedulerViewInfoBase(SchedulerViewBase view) { this.view = view; }
        public TimeIntervalCollection VisibleIntervals
        {
            get
            {
                var all = view.Visible(view.control.Start);
                var list = new TimeIntervalCollection();
                for (var d = all.Start; d < all.End; d = d.AddDays(1)) list.Add(new TimeInterval(d, d.AddDays(1) < all.End ? d.AddDays(1) : all.End));
                return list;
            }
        }
        public SchedulerHitInfo CalcHitInfo(Point point, bool layoutOnly)
        {
            var c = view.control;
            if (c.ResourceHeaderAt(point) is SelectableIntervalViewInfo head) return new SchedulerHitInfo(SchedulerHitTest.ResourceHeader, head);
            var cell = c.CellAt(point);
            if (cell == null) return new SchedulerHitInfo(SchedulerHitTest.None, null);
            if (c.AppointmentAt(point) != null) return new SchedulerHitInfo(SchedulerHitTest.AppointmentContent, cell);
            return new SchedulerHitInfo(cell.AllDay ? SchedulerHitTest.AllDayArea : SchedulerHitTest.Cell, cell);
        }
    }
}
