/*
 * Main-form scheduler handlers that decide when reminders fire, replace the built-in appointment
 * editor with a custom modal form, set each appointment's display text and a longer description,
 * and manage which resources are checked. Auto-refresh is paused around the edit dialog and while
 * the mouse is down on the resource list, and dragging is refused while the background refresh
 * adapters are busy. DoDrop records the drop cell's start in the shared field dtStartDrop, which
 * RescheduleCopy then uses to offset copied appointments. Checking a resource starts a 1250 ms
 * timer, so a burst of checks leads to one reload on the UI thread, followed by saving the checked
 * ids to the XML settings. Search loads one client's appointments with SQL and binds them to a
 * grid with their recurrences expanded.
 */
using System;
using System.Reflection;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraLayout;
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.UI;
using DevExpress.XtraScheduler.Native;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Rows;
using Valrovio.Framework.Configuration;
using Valrovio.Framework.Diagnostics;
using DevExpress.XtraScheduler.Commands;
using DevExpress.XtraScheduler.Drawing;
using Valrovio.VisualFramework.Components;
using System.Data.SqlClient;
using Valrovio.Domain;
using DevExpress.Xpo;

namespace Scheduler
{
    public partial class frmMain : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        #region Event Arg Handlers

        /// <summary>
        /// Occurs when a reminders form is about to be shown.
        /// Allows to get a reference to the form that is going to be displayed 
        /// and customize it.
        ///
        /// To handle reminder form events, use the form's public events documented at
        /// the RemindersForm class help topic.
        ///
        /// To handle reminder alert notification events use the
        /// NotificationsCollection class events documented in the help.
        ///
        /// Drag the AppointmentReminderControl component onto your form to display
        /// the reminders form at runtime. 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void schedulerControl_RemindersFormShowing(object sender, RemindersFormEventArgs e)
        {
            // Any exception is logged without a prompt and swallowed, so whatever state e already
            // holds decides whether the reminders form appears.
            try
            {
                // The "radioEnableReminders" setting defaults to "RemindersAll" and is lowercased
                // before comparing, so case does not matter; any other value matches neither
                // branch, and then no sound plays and no notification is marked handled.
                if (xmlappsettings.GetSetting("radioEnableReminders", "RemindersAll").ToLower() == "remindersall")
                {
                    PlayReminderSound();
                }
                else if (xmlappsettings.GetSetting("radioEnableReminders", "RemindersAll").ToLower() == "reminderscheckedresources")
                {
                    // Do not display reminders for unchecked resources 
                    int i = 0;
                    // Records whether at least one alert belongs to a checked resource, because
                    // the loop below can set the form's Handled flag to true for an earlier
                    // unchecked alert.
                    bool anyChecked = false;
                    // The counter i moves in step with the foreach, so e.AlertNotifications[i] is
                    // the same notification as an and can be flagged Handled on its own.
                    foreach (ReminderAlertNotification an in e.AlertNotifications)
                    {
                        // The hash is rebuilt on every pass, and its keys are resource Ids as
                        // strings, so ResourceId is turned into a string to match; for example, a
                        // checked resource with Id 3 gives the key "3".
                        if (GetCheckedResourcesHash().ContainsKey((an.Reminder.Appointment.ResourceId).ToString()))
                        {
                            anyChecked = true;
                            // The sound plays once for each matching alert, so two alerts for
                            // checked resources play it twice.
                            PlayReminderSound();
                        }
                        else
                        {
                            ((ReminderBaseAlertNotification)e.AlertNotifications[i]).Handled = true;
                            ((ShowFormEventArgs)e).Handled = true;
                        }
                        // Incremented after both branches so the index stays aligned with the
                        // enumeration.
                        i++;
                    }
                    // The form stays visible when at least one reminder belongs to a checked resource.
                    if (anyChecked)
                    {
                        ((ShowFormEventArgs)e).Handled = false;
                    }
                }
            }
            catch (Exception ex)
            {
                // The same pattern of logging without a prompt (source, stack trace, message) is
                // used by every handler in this file that logs through logger.
                logger.SetPrompt(false, "");
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, LogType.ERROR, EventType.ERROR);
            }
        }

        /// <summary>
        /// Occurs before the editing form for an existing event appears on the screen. This
        /// event allows you to replace the standard appointment editing form with your own form.
        /// 
        /// UPDATE: Display Custom Appointment Form
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void schedulerControl_EditAppointmentFormShowing(object sender, AppointmentFormEventArgs e)
        {
            // Get a reference to the appointment being edited.
            Appointment a = e.Appointment;

            // Check if it is an occurrence of a recurring series.
            bool isNewAppointment = (
                            a.IsRecurring &&
                            schedulerStorage.Appointments.IsNewAppointment(a));

            // Setting e.Handled first tells the control to skip its own form; the custom form gets
            // the control, the appointment, the new-recurring flag and four client-permission
            // results, so it can limit create, edit, delete and view actions on clients.
            try
            {
                // Indicate that we are going to use our own form to edit the appointment.
                // To do this, set the handled argument to true, and show your form modally. 
                // When we use a custom form, none of built-in anti-overlap checks are performed. 
                // The SchedulerControl just displays the appointment form when needed.
                // If you want to perform anti-overlap checks, you need to implement this.
                e.Handled = true;
                // Each privilege is checked once, here, before the form opens, so changes to the
                // user's privileges while the form is open do not reach it.
                frmCustomAppointment frmScheduleEdit = new frmCustomAppointment(
                    (SchedulerControl)sender, a, isNewAppointment, CheckUserSystemPrivileges("systempermission_createclients"), CheckUserSystemPrivileges("systempermission_editclients"), CheckUserSystemPrivileges("systempermission_deleteclients"), CheckUserSystemPrivileges("systempermission_viewclients"), this);

                // Gives the dialog the same skin as the main form's default look and feel.
                frmScheduleEdit.LookAndFeel.ParentLookAndFeel = defaultLookAndFeel1.LookAndFeel;

                // Show appointment form modally.
                DisableAutoRefresh();
                // The dialog result is passed back through e; Abort is the form's way of reporting
                // a lost connection, and it is sent to the same reconnection path as a
                // FailedConnectionException.
                e.DialogResult = frmScheduleEdit.ShowDialog(this);
                if (e.DialogResult == System.Windows.Forms.DialogResult.Abort)
                {
                    // After this runs, the storage is still reloaded and the control refreshed
                    // below.
                    ReestablishConnection(new Exception("Could not establish a connection to the Internet"));
                }

                // Load the Scheduler Control, Date Navigator and Advanced Map with current calendar appointments
                RefreshSchedulerStorageAppointments();

                // Refresh the Scheduler Control and Advanced Map components
                schedulerControl.Refresh();
            }
            catch (FailedConnectionException ex)
            {
                // A connection failure skips the reload and refresh below and goes straight to
                // reconnection.
                ReestablishConnection(ex);
            }
            catch (Exception ex)
            {
                logger.SetPrompt(false, "");
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, LogType.ERROR, EventType.ERROR);
                // Keeps the built-in form from appearing after a failure in the custom one.
                e.Handled = true;
            }
            // Sits after the try/catch, so auto-refresh resumes whether the dialog closed
            // normally, threw a connection failure or threw anything else that was logged.
            this.EnableAutoRefresh();
        }

        /// <summary>
        /// Determines the behavior of Drag and Drop operations that affect
        /// the scheduler controls. This event is called every time the mouse
        /// drag/drop indicator reaches new position within the scheduler control,
        /// and the control needs to indicate whether the drag/drop operation
        /// is allowed. 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void schedulerControl_AppointmentDrag(object sender, AppointmentDragEventArgs e)
        {
            // Dragging is refused while the refresh worker runs, so no appointment is moved while
            // the background adapters are working.
            if (backgroundRefreshAdapters.IsBusy)
            {
                // Outside a refresh, e.Allow keeps the value the control supplied.
                e.Allow = false;
            }
        }

        /// <summary>
        /// Occurs when you navigate between the different view types, day, week, workweek and month,
        /// of the date navigator control.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void schedulerControl_DateNavigatorQueryActiveViewType(object sender, DateNavigatorQueryActiveViewTypeEventArgs e)
        {
            // A date picked in the navigator would normally switch to Day; when coming from Month
            // or WorkWeek the old view is kept. Other combinations, such as Week to Day, pass
            // through unchanged.
            if (e.NewViewType == SchedulerViewType.Day && e.OldViewType == SchedulerViewType.Month)
            {
                e.NewViewType = SchedulerViewType.Month;
            }
            else if (e.NewViewType == SchedulerViewType.Day && e.OldViewType == SchedulerViewType.WorkWeek)
            {
                e.NewViewType = SchedulerViewType.WorkWeek;
            }
        }

        /// <summary>
        /// Allows you to change the text that is displayed in each appointment
        /// within the scheduler controls. 
        ///
        /// The default text for appointments is defined by the AppointmentDisplayOptions
        /// class. If you want to preserve the default settings but customize some
        /// particular appointment's display text, write your own handler for the
        /// InitAppointmentDisplayText event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void schedulerControl_InitAppointmentDisplayText(object sender, AppointmentDisplayTextEventArgs e)
        {
            // The whole display text is replaced, so the default display options do not apply to
            // the text.
            Appointment apt = e.Appointment;
            e.Text = GetCustomSubject(apt);
        }

        private void schedulerControl_Enter(object sender, EventArgs e)
        {
            // Context menus are set up again each time the scheduler gets focus.
            ProcessContextMenus(schedulerControl);
        }

        /// <summary>
        /// Builds "[resource caption ]subject[ (client)][ - [location]]"; for example, an ungrouped
        /// view with resource "Room A", subject "Checkup", client "Smith" and location "Main" gives
        /// "Room A Checkup (Smith) - [Main]".
        /// </summary>
        private string GetCustomSubject(Appointment apt)
        {
            string subject = "";
            try
            {

                // The resource caption is added only when the view is not grouped, and only when
                // the appointment has a ResourceId.
                if (schedulerControl.GroupType == SchedulerGroupType.None && apt.ResourceId != null)
                {
                    subject += string.Format("{0} ", schedulerStorage.Resources.GetResourceById(apt.ResourceId).Caption);
                }

                subject += apt.Subject;

                // The null and DBNull tests come before the int cast, and a client id of 0 or less
                // means no client, which matches the 0 set by the NewAppointment overload that has
                // no reminder.
                if (apt.CustomFields != null && apt.CustomFields["appointment_client_id"] != null && apt.CustomFields["appointment_client_id"] != DBNull.Value && (int)apt.CustomFields["appointment_client_id"] > 0)
                {
                    subject += string.Format(" ({0})", apt.CustomFields["client_displayname"]);
                }
                // An empty location adds nothing.
                if (apt.Location.Length > 0)
                {
                    subject += string.Format(" - [{0}]", apt.Location);
                }
            }
            catch (Exception ex)
            {
                // On an exception, the part of the subject built so far is returned.
                logger.SetPrompt(false, "");
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, LogType.ERROR, EventType.ERROR);
            }
            return subject;
        }

        /// <summary>
        /// Builds a multi-line text with subject, start, end and a shortened description, then the
        /// client's contact block when a client is set, then a recurrence line for recurring
        /// appointments.
        /// </summary>
        private string GetCustomDescription(Appointment apt)
        {
            string description = "";
            try
            {
                description = description + "Subject: " + apt.Subject + "\n";
                description = description + "Start: " + apt.Start.ToString() + "\n";
                description = description + "End: " + apt.End.ToString() + "\n";
                // A description longer than 70 characters is cut to its first 69 characters plus
                // "..." (a 100-character text gives 69 + "..."); a text of exactly 70 characters
                // is kept whole.
                if (apt.Description.Length > 70)
                {
                    description = description + "Description: " + apt.Description.Substring(0, 69) + "...";
                }
                else
                {
                    description = description + "Description: " + apt.Description;
                }

                //Client
                if (apt.CustomFields != null && !apt.CustomFields.IsUpdateLocked && apt.CustomFields["appointment_client_id"] != null && apt.CustomFields["appointment_client_id"] != DBNull.Value)
                {
                    // Reached only when the custom fields are not update-locked and hold a
                    // non-null, non-DBNull client id.
                    int client_id = (int)apt.CustomFields["appointment_client_id"];

                    // Each call opens its own connection to the global connection string.
                    SqlConnection cn = new SqlConnection(Globals.Gl.ConnectionString);
                    try
                    {
                        // A failed open is written to the event log and rethrown as a plain
                        // Exception; the outer catch logs it and returns the text built so far,
                        // without the client block or the recurrence line.
                        cn.Open();
                    }
                    catch (Exception ex)
                    {
                        Logger.PostToEventLog(EventLogEntryType.Warning, "Could not retrieve retrieve client data for Client Id:" + client_id.ToString() + " :" + ex.Message + ex.StackTrace);
                        throw new Exception("Could not retrieve retrieve client data. " + client_id.ToString());
                    }
                    try
                    {
                        // The client id is bound as a parameter rather than joined into the SQL
                        // text.
                        SqlCommand rscmd = new SqlCommand("SELECT * from client where client_id=@client_id", cn);
                        rscmd.Parameters.AddWithValue("@client_id", client_id);
                        // CloseConnection makes closing the reader close the connection as well;
                        // the finally block closes cn again on every path.
                        SqlDataReader rsreader = rscmd.ExecuteReader(CommandBehavior.CloseConnection);
                        // When no row matches the id, no client block is added.
                        if (rsreader.Read())
                        {
                            // The phone and fax fields appear only with the view-clients
                            // privilege; without it, only the display name is shown.
                            if (CheckUserSystemPrivileges("systempermission_viewclients"))
                            {
                                description = description + string.Format("\r\n{0}{1}\r\n{2}{3}\r\n{4}{5}\r\n{6}{7}\r\n{8}{9}\r\n{10}{11}\r\n{12}{13}\r\n",
                                    "Display Name:   ", rsreader["client_name"],
                                    "Home Phone:   ", rsreader["client_homephone"],
                                    "Work Phone:   ", rsreader["client_workphone"],
                                    "Mobile Phone: ", rsreader["client_mobilephone"],
                                    "Main Phone:    ", rsreader["client_mainphone"],
                                    "Other Phone:  ", rsreader["client_otherphone"],
                                    "Fax:                ", rsreader["client_fax"]);
                            }
                            else
                            {
                                description = description + string.Format("\r\n{0}{1}\r\n",
                                    "Display Name:   ", rsreader["client_name"]);
                            }
                        }
                        rsreader.Close();
                    }
                    catch (SqlException ex)
                    {
                        // A SqlException while reading goes to reconnection; the method then goes
                        // on to the recurrence step with no client block.
                        ReestablishConnection(ex);
                    }
                    catch (Exception ex)
                    {
                        // Any other query failure is posted to the web and event log, and the
                        // method goes on the same way.
                        Logger.PostToWebAndEventLog(EventLogEntryType.Error, ex);
                    }
                    finally
                    {
                        cn.Close();
                    }
                }
                // For recurring appointments, the text is returned here with an "Occurs on:" line,
                // built from the recurrence using the control's first day of the week.
                if (apt.IsRecurring && apt.RecurrenceInfo != null)
                {
                    return string.Format("{0}\r\nOccurs on: {1}", description, RecurrenceInfo.GetDescription(apt, schedulerControl.FirstDayOfWeek));
                }
            }
            catch (ObjectDisposedException ex)
            {
                // A disposed object is logged in the same way as any other exception, and the
                // partial text is returned.
                logger.SetPrompt(false, "");
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, LogType.ERROR, EventType.ERROR);
            }
            catch (Exception ex)
            {
                logger.SetPrompt(false, "");
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, LogType.ERROR, EventType.ERROR);
            }
            // For appointments that do not recur, or after an exception, this returns the text
            // without a recurrence line.
            return description;
        }

        #endregion End Event Arg Handlers

        #region START OF LAYERED APPOINTMENT DROP
        #region Drag Drop

        /// <summary>
        /// Copies the selected appointments to the time held in dtStartDrop, which DoDrop sets,
        /// while keeping their spacing: with appointments at 9:00 and 10:30 dropped at 14:00, the
        /// offset is 5 hours and the copies start at 14:00 and 15:30.
        /// </summary>
        private void RescheduleCopy(System.Object Sender, System.EventArgs e)
        {
            // Comparer used to sort the selected appointments by their start time.
            AppointmentStartDateComparer byStartDateComparer = new AppointmentStartDateComparer();
            // Sorting the appointments to be copied by their start times in the ascending order.
            schedulerControl.SelectedAppointments.Sort(byStartDateComparer);
            // Sorting first makes index 0 the earliest appointment, so the whole group is shifted
            // from its first start; at least one appointment must be selected for index 0 to
            // exist.
            AppointmentBaseCollection originalAppointments = schedulerControl.SelectedAppointments;
            // Calculation of the difference between the start time 
            // of the first of the original appointments and the target interval's start date.
            TimeSpan timeOffsetForAll = dtStartDrop - originalAppointments[0].Start;

            // Walk the array containing original appointments.
            // Prepare a copy of each appointment to be moved to a new position. 
            // Duration, subject, resource, etc. of a copy are analogous to those of the original.
            // All appointments should be created before a calendar is populated.
            foreach (Appointment item in originalAppointments)
            {
                // Each copy is added to the storage as a new appointment, and the original stays
                // where it is.
                Appointment app = item.Copy();
                // The LabelId is set on the original, not on the copy.
                item.LabelId = 4;
                app.Duration = item.Duration;
                // Every copy gets the same offset, so the gaps between appointments are kept.
                app.Start = app.Start.Add(timeOffsetForAll);
                // Add new appointment.
                schedulerStorage.Appointments.Add(app);
            }
        }
        /// <summary>
        /// Converts a drop point into a start time for the cell under it, then updates the
        /// appointment data.
        /// </summary>
        private void DoDrop(Point point)
        {
            // The second argument to CalcHitInfo is passed as true.
            SchedulerHitInfo hitInfo = schedulerControl.ActiveView.ViewInfo.CalcHitInfo(point, true);
            // A drop outside a cell leaves dtStartDrop at its earlier value.
            if (hitInfo.HitTest == SchedulerHitTest.Cell)
            {
                dtStartDrop = hitInfo.ViewInfo.Interval.Start;
            }
            // Runs whether or not a cell was hit.
            UpdateAppointmentsData();
        }
        #endregion
        #endregion END OF LAYERED APPOINTMENT DROP

        /// <summary>
        /// This method will set the top visible time of the day view.
        /// It is not possible to set this directly from the user interface.
        /// It will only scroll to this position on the screen if it is
        /// less then current working hours spec.
        /// As such this method may not do what is expected on every day.
        /// </summary>
        private void SetTopTime(DayView dayView, TimeSpan time)
        {
            // Updates are suspended on the control so that switching to Day and moving the time
            // are drawn once; the finally block always ends the update.
            try
            {
                InvokeBeginUpdateSchedulerControl();
                // Forces the Day view, whatever view was active before.
                schedulerControl.ActiveViewType = SchedulerViewType.Day;

                // Tests the control's own DayView, while the reflection branch below acts on the
                // dayView argument.
                if (schedulerControl.Views.DayView.VisibleTime.Start > time)
                {
                    // When the visible range starts after the requested time, the range is widened
                    // to start at that time.
                    schedulerControl.Views.DayView.VisibleTime.Start = time;
                }
                else
                {
                    // Otherwise the non-public ScrollStartTime property is set through reflection;
                    // if the lookup finds no such property, the exception that follows is
                    // swallowed by the empty catch.
                    typeof(DayView).GetProperty("ScrollStartTime", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(dayView, time, null);
                }
            }
            catch (Exception)
            {
                // ignore
            }
            finally
            {
                // Runs on every path, including after a swallowed exception.
                InvokeEndUpdateSchedulerControl();
            }
        }

        /// <summary>
        /// Create a new appointment from current selected interval
        /// </summary>
        /// <returns></returns>
        private Appointment NewAppointment(AppointmentType appointmenttype, bool hasreminder, TimeSpan durationreminder, DateTime start, DateTime end)
        {
            // A bare Appointment is returned if CreateAppointment throws; if a later setter
            // throws, the partly set appointment from the storage is returned.
            Appointment apt = new Appointment();

            try
            {
                // The start, end and reminder come from the arguments, not from the selected
                // interval.
                apt = schedulerStorage.CreateAppointment(appointmenttype);
                apt.Start = start;
                apt.End = end;
                apt.HasReminder = hasreminder;
                apt.Reminder.TimeBeforeStart = durationreminder;
                // Each new appointment gets a fresh Guid in "appointment_guid".
                apt.CustomFields["appointment_guid"] = Guid.NewGuid();
            }
            catch (Exception ex)
            {
                logger.SetPrompt(false, "");
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, LogType.ERROR, EventType.ERROR);
            }

            return apt;

        }

        /// <summary>
        /// Create a new appointment from current selected interval
        /// </summary>
        /// <returns></returns>
        private Appointment NewAppointment(AppointmentType appointmenttype)
        {
            // Same fallback as the other overloads: a bare Appointment is returned if
            // CreateAppointment fails.
            Appointment apt = new Appointment();

            try
            {
                apt = schedulerStorage.CreateAppointment(appointmenttype);
                // Client id 0 means no client, because GetCustomSubject shows a client only for
                // ids above 0.
                apt.CustomFields["appointment_client_id"] = 0;
                // The time comes from the control's current selection.
                apt.Start = schedulerControl.SelectedInterval.Start;
                apt.End = schedulerControl.SelectedInterval.End;
                apt.CustomFields["appointment_guid"] = Guid.NewGuid();
            }
            catch (Exception ex)
            {
                logger.SetPrompt(false, "");
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, LogType.ERROR, EventType.ERROR);
            }
            return apt;
        }

        /// <summary>
        /// Create a new appointment from current selected interval
        /// </summary>
        /// <returns></returns>
        private Appointment NewAppointment(AppointmentType appointmenttype, bool hasreminder, TimeSpan durationreminder)
        {
            // Same pattern as the overload above, with a reminder added and no client id set.
            Appointment apt = new Appointment();

            try
            {
                apt = schedulerStorage.CreateAppointment(appointmenttype);
                apt.Start = schedulerControl.SelectedInterval.Start;
                apt.End = schedulerControl.SelectedInterval.End;
                apt.HasReminder = hasreminder;
                // TimeBeforeStart is set even when hasreminder is false.
                apt.Reminder.TimeBeforeStart = durationreminder;
                apt.CustomFields["appointment_guid"] = Guid.NewGuid();
            }
            catch (Exception ex)
            {
                logger.SetPrompt(false, "");
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, LogType.ERROR, EventType.ERROR);
            }

            return apt;

        }

        #region Date Navigator Events
        private void dateNavigator1_Enter(object sender, EventArgs e)
        {
        }
        #endregion

        #region Resource Navigator Events
        private void resourcesCheckedListBox_Enter(object sender, EventArgs e)
        {
        }

        private void resourcesCheckedListBox_MouseDown(object sender, MouseEventArgs e)
        {
            // Auto-refresh pauses while a mouse button is down on the resource list and resumes on
            // MouseUp, so a reload does not run during a click.
            this.DisableAutoRefresh();
        }

        private void resourcesCheckedListBox_MouseUp(object sender, MouseEventArgs e)
        {
            this.EnableAutoRefresh();
        }

        private void resourcesCheckedListBox_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
        {
            // Unchecking only saves the checked list and returns, without starting the delayed
            // reload that checking triggers.
            if (e.State == CheckState.Unchecked)
            {
                SaveCheckedResourcesToXML();
                return;
            }
            else
            {
                try
                {
                    // The AppStarting cursor shows that a reload is pending; the timer callback,
                    // or the catch below, puts the default cursor back.
                    this.InvokeSetCursorToAppStarting();

                    System.Threading.AutoResetEvent autoEvent = new System.Threading.AutoResetEvent(false);
                    // The first check creates a one-shot timer (due 1250 ms, period -1, so it does
                    // not repeat); later checks before it fires push it back with Change. Checks
                    // at 0, 500 and 900 ms fire the callback once, at about 2150 ms.
                    if (!_bCheckingResources)
                    {
                        _bCheckingResources = true;
                        resourcedelaytimer = new System.Threading.Timer(ResourceCheckedCallBack, autoEvent, 1250, -1);
                    }
                    else
                    {
                        resourcedelaytimer.Change(1250, -1);
                    }
                }
                catch (Exception ex)
                {
                    logger.SetPrompt(false, "");
                    logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, LogType.ERROR, EventType.ERROR);
                    this.InvokeSetCursorToDefault();
                }
            }
        }

        void ResourceCheckedCallBack(Object stateInfo)
        {
            try
            {
                // Runs on a thread-pool timer thread; the one-shot timer is disposed, so the next
                // check after the reset below creates a new one.
                resourcedelaytimer.Dispose();
                this.InvokeSetCursorToAppStarting();
                // Another thread may be loading data into memory just after the delay which is
                // very unlikely to happen unless the thread count or the custom field  data is
                // very large. Must wait for the DataLoading thread to finish before retrieving
                // more data.
                while (_bDataLoading)
                {
                    // Polls every 25 ms until the data-loading flag clears, so two loads never run
                    // at once.
                    System.Threading.Thread.Sleep(25);
                }
                // Run the rest on the main thread.
                this.Invoke(new System.Windows.Forms.MethodInvoker(
                delegate()
                {
                    // The flag is cleared on the UI thread, inside Invoke, just before the reload,
                    // so a check arriving during the reload starts a new timer.
                    _bCheckingResources = false;
                    ResourceCheckedCore();
                }));
            }
            catch (Exception err)
            {
                logger.SetPrompt(false, "");
                logger.Send(err.Source + "\n" + err.StackTrace + "\n" + err.Message, LogType.ERROR, EventType.ERROR);
            }
            finally
            {
                // Resets the cursor even when the wait or the Invoke throws.
                this.InvokeSetCursorToDefault();
            }
        }

        private void SaveCheckedResourcesToXML()
        {
            // Saved under "resourcesCheckedListBox" as a comma-separated id list; when
            // GetCheckedResources fails, the value passed is null.
            xmlappsettings.SaveSetting("resourcesCheckedListBox", GetCheckedResources());
        }

        /// <summary>
        /// Reloads the cache for the visible interval, then saves the checked ids, then makes the
        /// storage load its appointments again.
        /// </summary>
        private void ResourceCheckedCore()
        {
            // Refresh the Scheduler Control and Advanced Map components
            LoadAppointmentsToCacheForVisibleInterval(true);
            SaveCheckedResourcesToXML();
            this.schedulerStorage.LoadAppointments();
        }

        /// <summary>
        /// Returns the checked resource Ids in list order, joined with commas; for example, items
        /// with Ids 1, 2 and 3 where 1 and 3 are checked give "1,3". No checked items give "", and
        /// an exception gives null.
        /// </summary>
        private string GetCheckedResources()
        {
            try
            {
                int j = 0;
                int count = resourcesCheckedListBox.Items.Count;
                // The array is sized by the CheckedItems count and filled at slot j, one entry for
                // each item whose CheckState is Checked.
                string[] resources = new string[resourcesCheckedListBox.CheckedItems.Count];
                for (int i = 0; i < count; i++)
                {
                    DevExpress.XtraEditors.Controls.CheckedListBoxItem item = (DevExpress.XtraEditors.Controls.CheckedListBoxItem)resourcesCheckedListBox.GetItem(i);
                    DevExpress.XtraScheduler.UI.ResourceCheckedListBoxItem resourceItem = (DevExpress.XtraScheduler.UI.ResourceCheckedListBoxItem)item.Value;
                    if (item.CheckState == CheckState.Checked)
                    {
                        Resource resource = resourceItem.Resource;
                        resources[j] = resource.Id.ToString();
                        j++;
                    }
                }
                return (String.Join(",", resources));
            }
            catch (Exception ex)
            {
                logger.SetPrompt(false, "");
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, LogType.ERROR, EventType.ERROR);
            }
            finally
            {
            }
            return null;
        }

        /// <summary>
        /// Gives the same Ids as integers, converted with Convert.ToInt32; it returns null on an
        /// exception and an empty list when nothing is checked.
        /// </summary>
        private List<int> GetCheckedResourcesList()
        {
            try
            {
                int j = 0;
                int count = resourcesCheckedListBox.Items.Count;
                List<int> returnlist = new List<int>(count);
                for (int i = 0; i < count; i++)
                {
                    DevExpress.XtraEditors.Controls.CheckedListBoxItem item = (DevExpress.XtraEditors.Controls.CheckedListBoxItem)resourcesCheckedListBox.GetItem(i);
                    DevExpress.XtraScheduler.UI.ResourceCheckedListBoxItem resourceItem = (DevExpress.XtraScheduler.UI.ResourceCheckedListBoxItem)item.Value;
                    if (item.CheckState == CheckState.Checked)
                    {
                        Resource resource = resourceItem.Resource;
                        returnlist.Add(Convert.ToInt32(resource.Id));
                        j++;
                    }
                }
                return returnlist;
            }
            catch (Exception ex)
            {
                logger.SetPrompt(false, "");
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, LogType.ERROR, EventType.ERROR);
            }
            return null;
        }

        /// <summary>
        /// Keys are the Id strings and each value is true; on an exception, the entries added so
        /// far are returned, and a repeated Id would make Add throw.
        /// </summary>
        private Hashtable GetCheckedResourcesHash()
        {
            Hashtable returnhash = new Hashtable();
            try
            {
                int count = resourcesCheckedListBox.Items.Count;
                for (int i = 0; i < count; i++)
                {
                    DevExpress.XtraEditors.Controls.CheckedListBoxItem item = (DevExpress.XtraEditors.Controls.CheckedListBoxItem)resourcesCheckedListBox.GetItem(i);
                    DevExpress.XtraScheduler.UI.ResourceCheckedListBoxItem resourceItem = (DevExpress.XtraScheduler.UI.ResourceCheckedListBoxItem)item.Value;
                    if (item.CheckState == CheckState.Checked)
                    {
                        Resource resource = resourceItem.Resource;
                        returnhash.Add(resource.Id.ToString(), true);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.SetPrompt(false, "");
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, LogType.ERROR, EventType.ERROR);
            }
            return returnhash;
        }

        /// <summary>
        /// The ItemCheck and FilterAppointment handlers are detached so that CheckAll does not
        /// start the delayed-reload timer or filtering for each item; ResourceCheckedCore then
        /// reloads and saves once.
        /// </summary>
        private void CheckAllResources()
        {
            try
            {
                resourcesCheckedListBox.BeginUpdate();
                resourcesCheckedListBox.ItemCheck -= new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(this.resourcesCheckedListBox_ItemCheck);
                schedulerStorage.FilterAppointment -= new PersistentObjectCancelEventHandler(schedulerStorage_FilterAppointment);
                this.InvokeBeginUpdateSchedulerControl();

                resourcesCheckedListBox.CheckAll();

                ResourceCheckedCore();
            }
            catch (Exception ex)
            {
                logger.SetPrompt(false, "");
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, LogType.ERROR, EventType.ERROR);
            }
            finally
            {
                // The finally block ends the updates and attaches both handlers again on every
                // path.
                this.InvokeEndUpdateSchedulerControl();
                resourcesCheckedListBox.EndUpdate();
                schedulerStorage.FilterAppointment += new PersistentObjectCancelEventHandler(schedulerStorage_FilterAppointment);
                resourcesCheckedListBox.ItemCheck += new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(this.resourcesCheckedListBox_ItemCheck);
            }
        }

        /// <summary>
        /// Checks the resources whose Ids appear in a comma-separated list such as "2, 5" (entries
        /// are trimmed and parsed as int); with UncheckResourcesNotInList, every item is unchecked
        /// first, otherwise the existing checks stay.
        /// </summary>
        private void CheckResources(string resource_ids, bool UncheckResourcesNotInList)
        {
            try
            {
                resourcesCheckedListBox.BeginUpdate();
                resourcesCheckedListBox.ItemCheck -= new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(this.resourcesCheckedListBox_ItemCheck);
                schedulerStorage.FilterAppointment -= new PersistentObjectCancelEventHandler(schedulerStorage_FilterAppointment);
                this.InvokeBeginUpdateSchedulerControl();

                // The keys are boxed ints, so they match only when resource.Id unboxes as an int.
                Hashtable resources = new Hashtable();

                if (UncheckResourcesNotInList)
                {
                    resourcesCheckedListBox.UnCheckAll();
                }

                // A null or empty list checks nothing, and after UnCheckAll that leaves every item
                // unchecked.
                if (!string.IsNullOrEmpty(resource_ids))
                {
                    foreach (string int_resource in resource_ids.Split(','))
                    {
                        // A non-numeric or repeated id throws here, before any item is checked;
                        // when unchecking was requested, the list stays cleared.
                        resources.Add(int.Parse(int_resource.Trim()), true);
                    }
                }

                // Handlers stay detached while items are set, and nothing here reloads the
                // appointments or saves the settings.
                for (int i = 0; i < resourcesCheckedListBox.Items.Count; i++)
                {
                    Resource resource = ((ResourceCheckedListBoxItem)((DevExpress.XtraEditors.Controls.CheckedListBoxItem)resourcesCheckedListBox.GetItem(i)).Value).Resource;
                    if (resources.ContainsKey((int)resource.Id))
                    {
                        resourcesCheckedListBox.SetItemChecked(i, true);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.SetPrompt(false, "");
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, LogType.ERROR, EventType.ERROR);
            }
            finally
            {
                this.InvokeEndUpdateSchedulerControl();
                resourcesCheckedListBox.EndUpdate();
                schedulerStorage.FilterAppointment += new PersistentObjectCancelEventHandler(schedulerStorage_FilterAppointment);
                resourcesCheckedListBox.ItemCheck += new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(this.resourcesCheckedListBox_ItemCheck);
            }
        }
        #endregion
        #region Search

        /// <summary>
        /// Initialize the Search Engine
        /// </summary>
        private void InitializeSearch()
        {
            // Create a new DataTable.
            dataTableSearch = new DataTable("Search");
        }

        /// <summary>
        /// Perform a search for the appointments of the given client
        /// </summary>
        /// <param name="client_id"></param>
        /// <returns></returns>
        private int SearchResult(int client_id)
        {
            // The date filter comes from barSearchDates: index 1 keeps past appointments (start at
            // or before the server's getdate()), index 2 keeps future ones, and any other index
            // keeps all.
            string additionalsql = "";
            int returncount = 0;
            int searchdatesindex;
            try
            {
                searchdatesindex = barSearchDates.DataIndex;

                if (searchdatesindex == 1)
                {
                    additionalsql = " and appointment_starttime <= getdate()";
                }
                else if (searchdatesindex == 2)
                {
                    additionalsql = " and appointment_starttime >= getdate()";
                }

                // A client id of 0 or less runs no query and leaves the grid unchanged.
                if (client_id > 0)
                {
                    // The query joins each appointment to its resource, client, status and label,
                    // and adds the integer client id and the date filter to the WHERE clause as
                    // text.
                    string temp = @"SELECT     appointment_guid, appointment.appointment_id, appointment.appointment_description, appointment.appointment_subject, appointment.appointment_allday, appointment.appointment_endtime, appointment.appointment_type, appointment.appointment_label_id, appointment.appointment_location, appointment.appointment_recurrenceinfo, appointment.appointment_reminderinfo, appointment.appointment_starttime, appointment.appointment_status_id, appointment.appointment_resource_id, appointment.appointment_client_id, appointment.appointment_created_tm, appointment.appointment_modified_tm, appointment.appointment_label_id, appointment.appointment_status_id, client.client_id, client.client_name, client.client_firstname, client.client_lastname, client.client_companyname, client.client_address, client.client_apt, client.client_city, client.client_state, client.client_zip, client.client_location, client.client_homephone, client.client_workphone, client.client_mobilephone, client.client_mainphone, client.client_otherphone, client.client_fax, client.client_emailaddress, client.client_preferredphonename, client.client_mailinglist, client.client_inactive, client.client_created_tm, client.client_modified_tm, client.client_custom1, client.client_custom2, client.client_custom3, client.client_birthdate, resource.resource_id, resource.resource_color, resource.resource_name, resource.resource_firstname, resource.resource_lastname, resource.resource_address, resource.resource_address2, resource.resource_city, resource.resource_state, resource.resource_zip, resource.resource_homephone, resource.resource_workphone, resource.resource_mobilephone, resource.resource_datehired, resource.resource_username, resource.resource_notes, resource.resource_inactive, resource.resource_dateterminated, resource.resource_socialsecurity, resource.resource_email, resource.resource_created_tm, resource.resource_modified_tm, resource.resource_custom1, resource.resource_custom2, resource.resource_custom3, status.status_id, status.status_displayname, label.label_id, label.label_displayname FROM         appointment LEFT OUTER JOIN resource ON appointment.appointment_resource_id = resource.resource_id LEFT OUTER JOIN client ON appointment.appointment_client_id = client.client_id LEFT OUTER JOIN status ON appointment.appointment_status_id = status.status_id LEFT OUTER JOIN label ON appointment.appointment_label_id = label.label_id where appointment_client_id = " + client_id.ToString() + additionalsql;
                    // The adapter's globals are set up before its select text is replaced, and the
                    // fill below uses that text.
                    scheduleTableAdapter.InitializeGlobals();
                    scheduleTableAdapter.DataAdapter.SelectCommand.CommandText = temp;
                    this.scheduleTableAdapter.Fill(this.dsSchedule.Schedule);
                    // Recurring series are expanded from DateTime.MinValue up to today plus the
                    // "spinEditSearchRecurringDays" setting (default 100), so with the default,
                    // occurrences up to 100 days ahead are listed.
                    gridSearchResults.DataSource = Valrovio.DevExpressExtra.AppointmentExpansionHelper.ExpandRecurrence(this.dsSchedule.Schedule, new TimeInterval(DateTime.MinValue, DateTime.Today.AddDays(Convert.ToInt32(xmlappsettings.GetSetting("spinEditSearchRecurringDays", "100")))));
                }
            }
            catch (SqlException ex)
            {
                // SQL failures go to reconnection; other failures are posted to the web and event
                // log.
                ReestablishConnection(ex);
            }
            catch (Exception ex)
            {
                Logger.PostToWebAndEventLog(EventLogEntryType.Error, ex);
            }
            // returncount is never assigned after it is set to 0, so the method returns 0 on every
            // path, and the results reach the user through gridSearchResults.
            return returncount;
        }
        #endregion
    }
}
