/*
 * Keeps the scheduler's appointments, a locally cached copy of their data rows and the form's
 * controls in step, and applies the current user's per-resource permissions. Storage events run in
 * a fixed order. Deletes are confirmed first. Inserts and changes get their range and recurrence
 * custom fields filled in before UpdateAppointmentsData runs, and then their labels are checked.
 * The cache helpers add, replace or remove rows in _cachedAppointmentsDataSet. CheckForUpdates
 * advances dtLastChecked so that each poll only reports changes since the previous one. Selection,
 * mouse and in-place editor events switch auto-refresh off while the user is working on
 * appointments and back on when nothing is selected.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Drawing.Imaging;
using System.Resources;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Threading;
using DevExpress.LookAndFeel;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.Utils.Menu;
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.Services;
using DevExpress.XtraScheduler.Localization;
using DevExpress.XtraScheduler.Drawing;
using DevExpress.XtraScheduler.Extensions;
using DevExpress.XtraScheduler.Tools;
using DevExpress.XtraScheduler.iCalendar.Components;

using Valrovio.Framework.Configuration;
using Valrovio.Framework.Diagnostics;
using Valrovio.Framework.Helper;
using Valrovio.VisualFramework.Controls;
using Scheduler.Properties;

namespace Scheduler
{
    public partial class frmMain : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        #region Cached Appointments

        private void DeleteAppointmentInCache(SchedulerDataSet.appointmentRow aptRow)
        {
            // A deleted row's current values can't be read, so its key is taken from the Original
            // version. If no cached row has that id, the cache is left unchanged.
            SchedulerDataSet.appointmentRow deleteRow = _cachedAppointmentsDataSet.appointment.FindByappointment_id((int)aptRow["appointment_id", DataRowVersion.Original]);
            if (deleteRow != null)
                _cachedAppointmentsDataSet.appointment.RemoveappointmentRow(deleteRow);
        }

        private void UpdateAppointmentInCache(SchedulerDataSet.appointmentRow aptRow)
        {
            // Only rows that are already cached are replaced; an appointment missing from the
            // cache is not added here. The old row is removed first so that the id stays unique in
            // the cache table, and ImportRow then adds a copy of the incoming row.
            SchedulerDataSet.appointmentRow deleteRow = _cachedAppointmentsDataSet.appointment.FindByappointment_id(aptRow.appointment_id);
            if (deleteRow != null)
            {
                _cachedAppointmentsDataSet.appointment.RemoveappointmentRow(deleteRow);
                _cachedAppointmentsDataSet.appointment.ImportRow((DataRow)aptRow);
            }
        }

        private void AddAppointmentToCache(SchedulerDataSet.appointmentRow aptRow)
        {
            // Rows are matched by appointment_guid rather than id. An existing match is removed
            // before the import, so the cache ends up holding one row for that GUID whether or not
            // it was already there.
            SchedulerDataSet.appointmentRow existingRow = FindCachedAppointmentByGuid(aptRow.appointment_guid);
            if (existingRow == null)
            {
                _cachedAppointmentsDataSet.appointment.ImportRow((DataRow)aptRow);
                return;
            }

            _cachedAppointmentsDataSet.appointment.RemoveappointmentRow(existingRow);
            _cachedAppointmentsDataSet.appointment.ImportRow((DataRow)aptRow);
        }

        /// <summary>
        /// Call stored procedure to get a list of updates since the last cache refresh
        /// </summary>
        private Hashtable CheckForUpdates()
        {
            // Exceptions from opening the connection or reading are not caught here; they reach
            // the caller after the finally block closes and disposes the connection.
            SqlConnection myconn = new SqlConnection(Globals.Gl.ConnectionString);
            Hashtable htUpdates = new Hashtable();
            // Set to false up front so callers can read this key even when no count rows come
            // back. Any positive count below flips it to true.
            htUpdates["UpdatesOccurred"] = false;
            try
            {
                myconn.Open();

                SqlCommand mycmd = new SqlCommand
                {
                    CommandType = CommandType.StoredProcedure,
                    CommandText = "sp_CheckUpdates",
                    Connection = myconn
                };
                // dtLastChecked is the point reached by the previous successful poll, so only
                // changes after it are counted.
                mycmd.Parameters.AddWithValue("@CheckSinceDateTime", dtLastChecked);

                SqlDataReader dataread = mycmd.ExecuteReader();

                // The first result set holds a single row with the server's check time. It
                // replaces dtLastChecked so that the next call starts from here. If there is no
                // row, the key is missing from the table and dtLastChecked keeps its old value.
                if (dataread.Read())
                {
                    dtLastChecked = (DateTime)dataread["LastDateTimeChecked"];
                    htUpdates.Add("LastDateTimeChecked", dtLastChecked);
                }

                // NextResult moves past the first set, and every remaining set is read as rows of
                // TableName and CountRecords. For example, rows ("appointment", 3) and
                // ("resource", 0) add both keys and set UpdatesOccurred to true.
                while (dataread.NextResult())
                {
                    while (dataread.Read())
                    {
                        int iCountRecords = (int)dataread["CountRecords"];
                        // Hashtable.Add throws on a duplicate key. A table name that repeats, or
                        // that matches one of the two fixed keys, ends the poll with an exception.
                        htUpdates.Add((string)dataread["TableName"], iCountRecords);

                        if (iCountRecords > 0)
                            htUpdates["UpdatesOccurred"] = true;
                    }
                }
                dataread.Close();
            }
            finally
            {
                myconn.Close();
                myconn.Dispose();
            }

            return htUpdates;
        }

        #endregion Cached Appointments

        #region Appointment Methods

        /// <summary>
        /// Called when an existing appointment is about to be removed from the underlying data storage 
        /// - called once per appointment.
        /// </summary>
        private void schedulerStorage_AppointmentDeleting(object sender, PersistentObjectCancelEventArgs e)
        {
            try
            {
                Appointment apt = (Appointment)e.Object;

                // Only normal appointments get a confirmation. Occurrences, exceptions and
                // patterns are removed without a prompt.
                if (apt.Type == AppointmentType.Normal)
                {
                    string strAppointmentSubject = "";

                    if (apt.Id != null)
                    {
                        // Appointments that already have a database id show it in the prompt. New,
                        // unsaved ones have a null Id and show only the subject.
                        strAppointmentSubject = string.Format("ID: {0} Subject: {1}", (int)apt.Id, apt.Subject);
                    }
                    else
                    {
                        strAppointmentSubject = string.Format("Subject: {0}", apt.Subject);
                    }

                    // Answering No sets Cancel, which stops the removal for this appointment only.
                    if (XtraMessageBox.Show("Are you sure you want to delete the selected appointment: " + strAppointmentSubject, "Please Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                    {
                        e.Cancel = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // If anything in the prompt path throws, it is logged and Cancel is left as it
                // was, so the delete goes ahead.
                Logger.PostToEventLog(EventLogEntryType.Error, "Exception before delete completed:\n" + ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message);
            }
        }

        /// <summary>
        /// Called after one or more appointments have been removed from the underlying data storage.
        /// </summary>
        private void schedulerStorage_AppointmentsDeleted(object sender, PersistentObjectsEventArgs e)
        {
            UpdateAppointmentsData();
        }

        /// <summary>
        /// Called after one or more appointments have been modified in the underlying data storage.
        /// </summary>
        private void schedulerStorage_AppointmentsChanged(object sender, PersistentObjectsEventArgs e)
        {
            // The range and recurrence custom fields are recomputed before UpdateAppointmentsData
            // runs, so that the values it sees match the edited times and pattern.
            ProcessRecurringCustomFields(e.Objects);
            UpdateAppointmentsData();
            CheckLabelsForAppointmentsWithoutRefreshingScheduler(e.Objects);
        }

        /// <summary>
        /// Called after one or more appointments have been inserted into the underlying data storage.
        /// </summary>
        private void schedulerStorage_AppointmentsInserted(object sender, PersistentObjectsEventArgs e)
        {
            // Changed and deleted occurrences get a fresh GUID first. ProcessRecurringCustomFields
            // and UpdateAppointmentsData then run on appointments that each carry their own
            // identifier.
            InitializeNewRecurringAppointmentCustomFields(e.Objects);
            ProcessRecurringCustomFields(e.Objects);
            UpdateAppointmentsData();
            CheckLabelsForAppointmentsWithoutRefreshingScheduler(e.Objects);
        }

        private void InitializeNewRecurringAppointmentCustomFields(IList appointments)
        {
            foreach (Appointment apt in appointments)
            {
                // Only exceptions to a series are affected. Normal appointments keep the GUID set
                // in schedulerControl_InitNewAppointment.
                if (apt.Type == AppointmentType.ChangedOccurrence || apt.Type == AppointmentType.DeletedOccurrence)
                {
                    apt.CustomFields["appointment_guid"] = Guid.NewGuid();
                }
            }
        }

        private void ProcessRecurringCustomFields(IList appointments)
        {
            foreach (Appointment apt in appointments)
            {
                // Recurring types start with a range covering the full SQL datetime span and a
                // null recurrence id. Types other than changed, deleted or pattern keep those
                // defaults.
                if (apt.Type != AppointmentType.Normal)
                {
                    // occurrences & recurring appointments
                    Guid? recurrence_id = null;
                    DateTime rangestart = SqlDateTime.MinValue.Value;
                    DateTime rangeend = SqlDateTime.MaxValue.Value;

                    if (apt.Type == AppointmentType.ChangedOccurrence || apt.Type == AppointmentType.DeletedOccurrence)
                    {
                        // these are actually the same appointment defined inside the pattern
                        rangestart = OccurrenceCalculator.CreateInstance(apt.RecurrenceInfo).CalcOccurrenceStartTime(apt.RecurrenceIndex);
                        rangeend = rangestart.Add(apt.RecurrencePattern.Duration);
                        // RecurrenceInfo.Id is cast to a nullable Guid, and a null id is stored as
                        // Guid.Empty so that the field is never null for exceptions and patterns.
                        recurrence_id = (Guid?)apt.RecurrenceInfo.Id ?? Guid.Empty;
                    }
                    else if (apt.Type == AppointmentType.Pattern)
                    {
                        // these appointments are the initial true pattern defined by ScheduFlow
                        rangestart = apt.RecurrenceInfo.Start;
                        // For a pattern, the range runs from the series start to the end of its
                        // last occurrence. For example, an end at 09:00 with a 1-hour duration
                        // gives 10:00. A series with no end uses the SQL datetime maximum instead.
                        rangeend = apt.RecurrenceInfo.Range == RecurrenceRange.NoEndDate ? SqlDateTime.MaxValue.Value : apt.RecurrenceInfo.End.Add(apt.Duration);
                        recurrence_id = (Guid?)apt.RecurrenceInfo.Id ?? Guid.Empty;
                    }

                    apt.CustomFields["appointment_recurrence_id"] = recurrence_id;
                    apt.CustomFields["appointment_rangestart"] = rangestart;
                    apt.CustomFields["appointment_rangeend"] = rangeend;
                }
                else
                {
                    // Normal appointments get their own start and end as the range, and their
                    // recurrence id field is not touched.
                    apt.CustomFields["appointment_rangestart"] = apt.Start;
                    apt.CustomFields["appointment_rangeend"] = apt.End;
                }
            }
        }

        private void schedulerControl_SelectionChanged(object sender, EventArgs e)
        {
            // With no appointment selected, print preview has nothing to act on and auto-refresh
            // can resume. Any selection enables printing and pauses refresh, so that reloading
            // doesn't disturb the selected appointment.
            if (schedulerControl.SelectedAppointments.Count == 0)
            {
                barPrintPreviewAppointment.Enabled = false;
                
                EnableAutoRefresh();
            }
            else
            {
                barPrintPreviewAppointment.Enabled = true;

                DisableAutoRefresh();
            }
        }

        #endregion Appointment Methods

        #region Label/Percent Filter

        private void schedulerStorage_FilterAppointment(object sender, PersistentObjectCancelEventArgs e)
        {
            try
            {
                // Setting Cancel hides the appointment. With no label checked at all, every
                // appointment is hidden.
                if (checkedListBoxLabels.CheckedIndices.Count == 0)
                {
                    e.Cancel = true;
                    return;
                }

                Appointment apt = (Appointment)e.Object;

                // A label is shown when its LabelId equals the index of a checked item, so the
                // list order has to match the label ids. For example, with items 0 and 2 checked,
                // label 2 is shown and label 1 is hidden.
                foreach (int item in checkedListBoxLabels.CheckedIndices)
                {
                    if (apt.LabelId == item) return;
                }
            }
            catch (Exception)
            {
            }

            // Reached when no checked index matched, or when the code above threw, so the
            // appointment is hidden in both cases.
            e.Cancel = true;
        }

        #endregion Label/Percent Filter

        #region Resource/Calendar Filter

        /// <summary>
        /// Called after one or more resources have been modified in the underlying data storage.
        /// </summary>
        private void schedulerStorage_ResourcesChanged(object sender, PersistentObjectsEventArgs e)
        {
        }

        #endregion Resource/Calendar Filter

        #region SchedulerControl Methods

        private void RefreshSchedulerControl()
        {
            try
            {
                // Failures are logged as warnings and not rethrown, so a refresh that fails leaves
                // the form running with the data it already shows.
                schedulerControl.RefreshData();
            }
            catch (Exception ex)
            {
                Logger.PostToEventLog(EventLogEntryType.Warning, "RefreshSchedulerControl:\n" + ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message);
            }
        }

        private void RefreshSchedulerStorageAppointments()
        {
            try
            {
                // Like RefreshSchedulerControl, a failed reload is only logged as a warning.
                schedulerStorage.LoadAppointments();
            }
            catch (Exception ex)
            {
                Logger.PostToEventLog(EventLogEntryType.Warning, "RefreshSchedulerStorageAppointments:\n" + ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message);
            }
        }

        private void schedulerControl_AllowAppointmentDelete(object sender, AppointmentOperationEventArgs e)
        {
            try
            {
                // The permission check is skipped when ResourceId is a Resource object or the
                // empty resource. Only in the remaining case is the id cast to int and looked up.
                // If the check throws, the error is logged and Allow is left as it was.
                if (e.Appointment.ResourceId.GetType().FullName != "DevExpress.XtraScheduler.Resource" &&
                    e.Appointment.ResourceId.GetType().FullName != "DevExpress.XtraScheduler.Native.EmptyResource")
                {
                    // The permission is checked against the appointment's own resource.
                    if (!CheckUserResourcePrivileges("resourcepermission_allowdelete", (int)e.Appointment.ResourceId))
                    {
                        e.Allow = false;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.PostToWebAndEventLog(EventLogEntryType.Error, ex);
            }
        }

        private void schedulerControl_AllowAppointmentCreate(object sender, AppointmentOperationEventArgs e)
        {
            try
            {
                // Create is checked against the resource currently selected in the control, not a
                // resource on the new appointment. It uses the same type-name test before the int
                // cast.
                if (schedulerControl.SelectedResource.Id.GetType().FullName != "DevExpress.XtraScheduler.Resource" &&
                    schedulerControl.SelectedResource.Id.GetType().FullName != "DevExpress.XtraScheduler.Native.EmptyResource")
                {
                    if (!CheckUserResourcePrivileges("resourcepermission_allowcreate", (int)schedulerControl.SelectedResource.Id))
                    {
                        e.Allow = false;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.PostToWebAndEventLog(EventLogEntryType.Error, ex);
            }
        }

        private void schedulerControl_AllowAppointmentEdit(object sender, AppointmentOperationEventArgs e)
        {
            try
            {
                // Editing uses the appointment's own resource, with the same skip for Resource and
                // empty-resource ids.
                if (e.Appointment.ResourceId.GetType().FullName != "DevExpress.XtraScheduler.Resource" &&
                    e.Appointment.ResourceId.GetType().FullName != "DevExpress.XtraScheduler.Native.EmptyResource")
                {
                    if (!CheckUserResourcePrivileges("resourcepermission_allowedit", (int)e.Appointment.ResourceId))
                    {
                        e.Allow = false;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.PostToWebAndEventLog(EventLogEntryType.Error, ex);
            }
        }

        private void schedulerControl_AllowAppointmentConflicts(object sender, AppointmentConflictEventArgs e)
        {
            try
            {
                // Clearing the Conflicts list means no overlaps are reported for the operation.
                // With the allow-conflicts permission on the resource, any conflicts are cleared.
                // Without it, they are kept.
                if (e.Appointment.ResourceId.GetType().FullName != "DevExpress.XtraScheduler.Resource" &&
                    e.Appointment.ResourceId.GetType().FullName != "DevExpress.XtraScheduler.Native.EmptyResource")
                {
                    if (CheckUserResourcePrivileges("resourcepermission_allowconflicts", (int)e.Appointment.ResourceId))
                    {
                        if (e.Conflicts.Count > 0)
                        {
                            e.Conflicts.Clear();
                        }
                    }
                }
                else
                {
                    // Appointments whose resource is a Resource object or the empty resource have
                    // their conflicts cleared with no permission check.
                    e.Conflicts.Clear();
                }
            }
            catch (Exception ex)
            {
                Logger.PostToWebAndEventLog(EventLogEntryType.Error, ex);
            }
        }

        private void schedulerControl_AllowAppointmentDragBetweenResources(object sender, AppointmentOperationEventArgs e)
        {
            try
            {
                SchedulerControl control = (SchedulerControl)sender;
                Point point = control.PointToClient(Control.MousePosition);
                SchedulerHitInfo info = control.ActiveView.ViewInfo.CalcHitInfo(point, true);
                // The check runs whenever the pointer is over an element that belongs to a
                // resource, such as its header or its time cells.
                if (info.ViewInfo != null && info.ViewInfo.Resource != null)
                {
                    // This is the resource under the pointer, which is where the appointment would
                    // land.
                    object hoverhitresourceid = info.ViewInfo.Resource.Id;

                    // Checks run only when the target differs from the appointment's current
                    // resource. Both the drag permission on the source and the create permission
                    // on the target are needed. For example, moving from resource 5 to 7 checks
                    // drag on 5 and create on 7, and either denial blocks the move.
                    if (e.Appointment.ResourceId.GetType().FullName != "DevExpress.XtraScheduler.Resource" &&
                        e.Appointment.ResourceId.GetType().FullName != "DevExpress.XtraScheduler.Native.EmptyResource" &&
                        (int)hoverhitresourceid != (int)e.Appointment.ResourceId)
                    {
                        if (!CheckUserResourcePrivileges("resourcepermission_allowdragbetweenresources", (int)e.Appointment.ResourceId))
                        {
                            e.Allow = false;
                        }

                        if (!CheckUserResourcePrivileges("resourcepermission_allowcreate", (int)hoverhitresourceid))
                        {
                            e.Allow = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.PostToWebAndEventLog(EventLogEntryType.Error, ex);
            }
        }

        private void schedulerControl_AllowAppointmentDrag(object sender, AppointmentOperationEventArgs e)
        {
        }

        private void schedulerControl_PreparePopupMenu(object sender, PreparePopupMenuEventArgs e)
        {
            try
            {
                if (e.Menu.Id == SchedulerMenuItemId.DefaultMenu)
                {
                    //Add our custom items to the context menu that appears on the Calendar.
                    SchedulerMenuItem calendarNewAppointmentMenuItem = e.Menu.GetMenuItemById(SchedulerMenuItemId.NewAppointment);
                    if (calendarNewAppointmentMenuItem != null)
                    {
                        calendarNewAppointmentMenuItem.Caption = "&New Appointment";
                        calendarNewAppointmentMenuItem.Image = Resources.table_sql_create;
                    }

                    SchedulerMenuItem calendarNewAllDayAppointmentMenuItem = e.Menu.GetMenuItemById(SchedulerMenuItemId.NewAllDayAppointment);
                    if (calendarNewAllDayAppointmentMenuItem != null)
                    {
                        calendarNewAllDayAppointmentMenuItem.Caption = "New &All Day Appointment";
                    }

                    // In the empty-calendar menu, Cut and Copy are added disabled at the top
                    // because no appointment is under the pointer. Paste stays enabled at position
                    // 2.
                    DXMenuItem cutMenuItem = new DXMenuItem("Cut", CutAppointment_Click, Resources.cut)
                    {
                        Enabled = false
                    };
                    e.Menu.Items.Insert(0, cutMenuItem);

                    DXMenuItem copyMenuItem = new DXMenuItem("Copy", CopyAppointment_Click, Resources.copy)
                    {
                        Enabled = false
                    };
                    e.Menu.Items.Insert(1, copyMenuItem);

                    e.Menu.Items.Insert(2, new DXMenuItem("Paste", PasteAppointment_Click, Resources.paste));

                }
                else if (e.Menu.Id == SchedulerMenuItemId.AppointmentMenu)
                {
                    //Add our custom items to the context menu that appears on an appointment.
                    SchedulerPopupMenu statusMenuItem = e.Menu.GetPopupMenuById(SchedulerMenuItemId.Status);
                    if (statusMenuItem != null)
                    {
                        statusMenuItem.Caption = "&Employee/Resource Status As";
                        statusMenuItem.BeginGroup = true;
                    }

                    SchedulerPopupMenu labelMenuItem = e.Menu.GetPopupMenuById(SchedulerMenuItemId.Label);
                    if (labelMenuItem != null)
                    {
                        labelMenuItem.Caption = "&Appointment Label As";
                    }

                    // These inserts run in order. Paste goes in at index 3 after Copy already sits
                    // there, so the final order below the first item is Print, Cut, Paste
                    // (disabled), Copy.
                    e.Menu.Items.Insert(1, new DXMenuItem("Print Appointment...", PrintAppointment_Click, Resources.printer3_appointment));
                    e.Menu.Items.Insert(2, new DXMenuItem("Cut", CutAppointment_Click, Resources.cut));
                    e.Menu.Items.Insert(3, new DXMenuItem("Copy", CopyAppointment_Click, Resources.copy));
                    DXMenuItem pasteMenuItem = new DXMenuItem("Paste", PasteAppointment_Click, Resources.paste)
                    {
                        Enabled = false
                    };
                    e.Menu.Items.Insert(3, pasteMenuItem);
                }
                else if (e.Menu.Id == SchedulerMenuItemId.RecurrentAppointmentDragMenu)
                {
                    // In the menu shown after dragging a recurring appointment, the occurrence
                    // item is captioned as a copy and the series item as a move. The same id
                    // variable is reused for both lookups.
                    SchedulerMenuItem moveMenuItem = e.Menu.GetMenuItemById(SchedulerMenuItemId.OpenOccurrence);
                    if (moveMenuItem != null) moveMenuItem.Caption = "&Copy Appointment";
                    moveMenuItem = e.Menu.GetMenuItemById(SchedulerMenuItemId.OpenSeries);
                    if (moveMenuItem != null) moveMenuItem.Caption = "&Move Appointment";

                    // RescheduleCopy is added as an extra choice at index 1, next to the
                    // relabelled items.
                    DXMenuItem resheduleMenuItem = new DXMenuItem("Reschedule Appointment", RescheduleCopy);
                    e.Menu.Items.Insert(1, resheduleMenuItem);
                }
            }
            catch (Exception ex)
            {
                // Menu errors are logged and the menu is shown with whatever changes were made
                // before the exception.
                logger.SetPrompt(true, "");
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, LogType.Error, EventType.UnhandledException);
            }
        }

        private void schedulerControl_InplaceEditorShowing(object sender, InplaceEditorEventArgs e)
        {
            // auto refreshing while a user was editing an appointment caused errors
            DisableAutoRefresh();
        }

        private void schedulerControl_MouseDown(object sender, MouseEventArgs e)
        {
            // Any press on the control pauses auto-refresh, so that data isn't reloaded in the
            // middle of a drag or resize.
            DisableAutoRefresh();
        }

        private void schedulerControl_MouseUp(object sender, MouseEventArgs e)
        {
            // On release, refresh resumes only if nothing is selected, the same rule as
            // schedulerControl_SelectionChanged.
            if (schedulerControl.SelectedAppointments.Count == 0)
            {
                EnableAutoRefresh();
            }
            else
            {
                DisableAutoRefresh();
            }
        }

        /// <summary>
        /// Mirrors schedulerControl_PreparePopupMenu, with differences. Here the empty-calendar
        /// Cut, Copy and Paste are all enabled at indexes 1 to 3, and the appointment menu has no
        /// Print item.
        /// </summary>
        private void schedulerControl_PrepareContextMenu(object sender, PrepareContextMenuEventArgs e)
        {
            try
            {
                if (e.Menu.Id == SchedulerMenuItemId.DefaultMenu)
                {
                    //Add our custom items to the context menu that appears on the Calendar.
                    SchedulerMenuItem calendarNewAppointmentMenuItem = e.Menu.GetMenuItemById(SchedulerMenuItemId.NewAppointment);
                    if (calendarNewAppointmentMenuItem != null)
                    {
                        calendarNewAppointmentMenuItem.Caption = "&New Appointment";
                        calendarNewAppointmentMenuItem.Image = Resources.table_sql_create;
                    }

                    SchedulerMenuItem calendarNewAllDayAppointmentMenuItem = e.Menu.GetMenuItemById(SchedulerMenuItemId.NewAllDayAppointment);
                    if (calendarNewAllDayAppointmentMenuItem != null)
                    {
                        calendarNewAllDayAppointmentMenuItem.Caption = "New &All Day Appointment";
                    }

                    e.Menu.Items.Insert(1, new DXMenuItem("Cut", CutAppointment_Click, Resources.cut));
                    DXMenuItem copyMenuItem = new DXMenuItem("Copy", CopyAppointment_Click, Resources.copy);
                    e.Menu.Items.Insert(2, copyMenuItem);
                    e.Menu.Items.Insert(3, new DXMenuItem("Paste", PasteAppointment_Click, Resources.paste));

                }
                else if (e.Menu.Id == SchedulerMenuItemId.AppointmentMenu)
                {
                    //Add our custom items to the context menu that appears on an appointment.
                    SchedulerPopupMenu statusMenuItem = e.Menu.GetPopupMenuById(SchedulerMenuItemId.Status);
                    if (statusMenuItem != null)
                    {
                        statusMenuItem.Caption = "&Employee/Resource Status As";
                        statusMenuItem.BeginGroup = true;
                    }

                    SchedulerPopupMenu labelMenuItem = e.Menu.GetPopupMenuById(SchedulerMenuItemId.Label);
                    if (labelMenuItem != null)
                    {
                        labelMenuItem.Caption = "&Appointment Label As";
                    }

                    // Cut and Copy are enabled at indexes 1 and 2, and Paste is added disabled at
                    // index 3.
                    e.Menu.Items.Insert(1, new DXMenuItem("Cut", CutAppointment_Click, Resources.cut));
                    e.Menu.Items.Insert(2, new DXMenuItem("Copy", CopyAppointment_Click, Resources.copy));
                    DXMenuItem pasteMenuItem = new DXMenuItem("Paste", PasteAppointment_Click, Resources.paste)
                    {
                        Enabled = false
                    };
                    e.Menu.Items.Insert(3, pasteMenuItem);
                }
                else if (e.Menu.Id == SchedulerMenuItemId.RecurrentAppointmentDragMenu)
                {
                    SchedulerMenuItem moveMenuItem = e.Menu.GetMenuItemById(SchedulerMenuItemId.OpenOccurrence);
                    if (moveMenuItem != null) moveMenuItem.Caption = "&Copy Appointment";
                    moveMenuItem = e.Menu.GetMenuItemById(SchedulerMenuItemId.OpenSeries);
                    if (moveMenuItem != null) moveMenuItem.Caption = "&Move Appointment";

                    DXMenuItem resheduleMenuItem = new DXMenuItem("Reschedule Appointment", RescheduleCopy);
                    e.Menu.Items.Insert(1, resheduleMenuItem);
                }
            }
            catch (Exception ex)
            {
                logger.SetPrompt(false, "");
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, LogType.Error, EventType.UnhandledException);
            }
        }

        private void schedulerControl_InitNewAppointment(object sender, AppointmentEventArgs e)
        {
            try
            {
                // Only appointments that the storage reports as new get defaults, so opening an
                // existing appointment keeps its values.
                if (schedulerStorage.Appointments.IsNewAppointment(e.Appointment))
                {
                    // A new GUID gives the appointment an identity before it has a database id.
                    // AddAppointmentToCache matches rows by this value.
                    e.Appointment.CustomFields["appointment_guid"] = Guid.NewGuid();

                    //set appointment custom fields
                    e.Appointment.CustomFields["appointment_client_id"] = 0;

                    // Subject, location and reminder defaults come from the saved application
                    // settings. The second argument of each call is the value used when a setting
                    // is absent.
                    e.Appointment.Subject = xmlappsettings.GetSetting("txSubject", "");
                    e.Appointment.Location = xmlappsettings.GetSetting("txLocation", "");
                    e.Appointment.StatusId = -1;
                    // bool.Parse throws on any text other than true or false in either case. The
                    // catch then logs the error, and the reminder setup is skipped.
                    e.Appointment.HasReminder = bool.Parse(xmlappsettings.GetSetting("checkSetReminders", "false"));

                    if (e.Appointment.HasReminder)
                        e.Appointment.Reminder.TimeBeforeStart = TimeSpanHelper.TimeSpanFromEnglish(xmlappsettings.GetSetting("durationReminders", "0 Seconds"));
                }
            }
            catch (Exception ex)
            {
                logger.SetPrompt(false, "");
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, LogType.Error, EventType.UnhandledException);
            }
        }
        #endregion // SchedulerControl Methods

        #region Performance Monitor Updates

        private void schedulerControl_ActiveViewChanged(object sender, EventArgs e)
        {
            // Runs on every switch of the active view, so the view buttons match the view now
            // shown.
            RefreshViewButtons(false);
        }

        #endregion
    }
}
