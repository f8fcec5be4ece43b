// Stand-in for DevExpress (DevExpress.XtraScheduler): appointments and resources held in a storage, plus the
// Outlook importer/synchronizer shells (they hold their settings and raise their events for what they are given).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraScheduler.Exchange;

namespace DevExpress.XtraScheduler
{
    public class TimeInterval
    {
        public TimeInterval() { }
        public TimeInterval(DateTime start, DateTime end) { Start = start; End = end; }
        public TimeInterval(DateTime start, TimeSpan duration) : this(start, start + duration) { }
        public DateTime Start { get; set; }
        public DateTime End { get; set; }
    }

    public class Resource
    {
        public Resource() { }
        public Resource(object id, string caption) { Id = id; Caption = caption; }
        public object Id { get; set; }
        public string Caption { get; set; }
        public override string ToString() { return Caption; }
    }

    public class Appointment
    {
        public DateTime Start { get; set; }
        public DateTime End { get; set; }
        public object ResourceId { get; set; }
    }

    public class ResourceCollection : List<Resource> { }
    public class AppointmentCollection : List<Appointment> { }

    public class SchedulerStorage : Component
    {
        public AppointmentCollection Appointments { get; } = new AppointmentCollection();
        public ResourceCollection Resources { get; } = new ResourceCollection();
        public AppointmentImporter CreateOutlookImporter() { return new Outlook.OutlookImporter(this); }
        public AppointmentExportSynchronizer CreateOutlookExportSynchronizer() { return new Outlook.OutlookExportSynchronizer(this); }
    }

    public class SchedulerControl : Control
    {
        public SchedulerStorage Storage { get; set; }
    }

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

    /// <summary>Exports its storage's appointments; each one passes AppointmentSynchronizing first.</summary>
    public abstract class AppointmentExportSynchronizer
    {
        protected AppointmentExportSynchronizer(SchedulerStorage storage) { Storage = storage; }
        public SchedulerStorage Storage { get; }
        public string ForeignIdFieldName { get; set; }
        public event AppointmentSynchronizingEventHandler AppointmentSynchronizing;
        protected bool RaiseSynchronizing(AppointmentSynchronizingEventArgs e) { AppointmentSynchronizing?.Invoke(this, e); return !e.Cancel; }
        public abstract void Synchronize();
    }
}

namespace DevExpress.XtraScheduler.Outlook
{
    public interface ISupportCalendarFolders
    {
        string CalendarFolderName { get; set; }
    }

    /// <summary>One entry of the Outlook calendar.</summary>
    public class OutlookAppointmentItem
    {
        public DateTime Start { get; set; }
        public DateTime End { get; set; }
    }

    public class OutlookAppointmentImportingEventArgs : AppointmentImportingEventArgs
    {
        public OutlookAppointmentImportingEventArgs(Appointment appointment, OutlookAppointmentItem outlookAppointment) : base(appointment) { OutlookAppointment = outlookAppointment; }
        public OutlookAppointmentItem OutlookAppointment { get; }
    }

    /// <summary>The Outlook calendar these stand in for: the entries of the named folder.</summary>
    internal static class OutlookCalendar
    {
        internal static List<OutlookAppointmentItem> Folder(string name) { return new List<OutlookAppointmentItem>(); }
    }

    public class OutlookImporter : AppointmentImporter, ISupportCalendarFolders
    {
        public OutlookImporter(SchedulerStorage storage) : base(storage) { }
        public string CalendarFolderName { get; set; }
        public override void Import(Stream stream)
        {
            foreach (var item in OutlookCalendar.Folder(CalendarFolderName))
            {
                var a = new Appointment { Start = item.Start, End = item.End, };
                if (RaiseImporting(new OutlookAppointmentImportingEventArgs(a, item))) Storage.Appointments.Add(a);
            }
        }
    }

    public class OutlookExportSynchronizer : AppointmentExportSynchronizer, ISupportCalendarFolders
    {
        public OutlookExportSynchronizer(SchedulerStorage storage) : base(storage) { }
        public string CalendarFolderName { get; set; }
        public override void Synchronize()
        {
            foreach (var a in Storage.Appointments.ToArray())
                RaiseSynchronizing(new AppointmentSynchronizingEventArgs(a, SynchronizeOperation.Create));
        }
    }
}

namespace DevExpress.XtraScheduler.UI
{
    /// <summary>A drop-down of the storage's resources; ResourceId is the chosen one's Id.</summary>
    public class AppointmentResourceEdit : ComboBox
    {
        SchedulerStorage storage;
        public AppointmentResourceEdit() { DropDownStyle = ComboBoxStyle.DropDownList; }
        public RepositoryItemButtonEdit Properties { get; } = new RepositoryItemButtonEdit();
        public SchedulerControl SchedulerControl { get; set; }
        public SchedulerStorage Storage
        {
            get { return storage; }
            set { storage = value; Items.Clear(); if (value != null) foreach (var r in value.Resources) Items.Add(r); }
        }
        public object ResourceId
        {
            get { return (SelectedItem as Resource)?.Id; }
            set { foreach (Resource r in Items) if (Equals(r.Id, value)) SelectedItem = r; }
        }
    }

    public class ResourceCheckedListBoxItem
    {
        public ResourceCheckedListBoxItem(Resource resource) { Resource = resource; }
        public Resource Resource { get; }
        public override string ToString() { return Resource.Caption; }
    }

    /// <summary>The scheduler's resources, each with a check box.</summary>
    public class ResourcesCheckedListBoxControl : CheckedListBox, ISupportInitialize
    {
        SchedulerControl scheduler;
        public int LeftCoord { get; set; }
        public SchedulerControl SchedulerControl
        {
            get { return scheduler; }
            set
            {
                scheduler = value;
                Items.Clear();
                if (value?.Storage != null) foreach (var r in value.Storage.Resources) Items.Add(new ResourceCheckedListBoxItem(r), true);
            }
        }
        public CheckedListBoxItem GetItem(int index)
        {
            var r = (ResourceCheckedListBoxItem)Items[index];
            return new CheckedListBoxItem(r, r.Resource.Caption, GetItemCheckState(index));
        }
        public void BeginInit() { }
        public void EndInit() { }
    }
}

// The project imports these two namespaces and uses nothing from them; an internal type makes them exist.
namespace DevExpress.XtraScheduler.Drawing { internal static class Namespace { } }
namespace DevExpress.XtraScheduler.Services { internal static class Namespace { } }
