/*
 * Handles the main scheduler form's ribbon, bar and context-menu clicks. Each click becomes a call
 * on the DevExpress scheduler control, a modal dialog, a report preview or a reload of named
 * tables through RefreshAdapters. Most dialog handlers bracket the dialog between
 * DisableAutoRefresh and EnableAutoRefresh, and several then reload the tables the dialog could
 * have changed. Where the handlers catch them, FailedConnectionException and SqlException go to
 * ReestablishConnection; other exceptions go to the instance logger or to
 * Logger.PostToWebAndEventLog. HandleSqlExceptionError sorts SQL errors into connection failures
 * and others, and the PostStatus overloads drive the status bar caption and icon that all handlers
 * share.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;
using DevExpress.XtraScheduler;
using Valrovio.Framework.Configuration;
using Scheduler.Properties;
using Valrovio.Framework.Diagnostics;
using Valrovio.Framework.Helper;
using Valrovio.VisualFramework.Configuration;
using Valrovio.VisualFramework.Forms;
using IGlobalConfiguration = Valrovio.Framework.Configuration.IGlobalConfiguration;
using Globals;
using System.Data.SqlClient;
using Valrovio.VisualFramework.Components;
using Valrovio.VisualFramework;

namespace Scheduler
{
    /// <summary>
    /// Summary description for frmMain.
    /// </summary>
    public partial class frmMain : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        #region Menu Group By Mode

        /// <summary>
        /// Groups the scheduler view by nothing
        /// </summary>
        private void menuGroupByNone_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The three grouping handlers differ only in the string key they pass to SetGroupBy:
            // "None", "Resource" or "Date".
            SetGroupBy("None");
        }

        /// <summary>
        /// Groups the scheduler view by resource
        /// </summary>
        private void menuGroupByResource_ItemClick(object sender, ItemClickEventArgs e)
        {
            SetGroupBy("Resource");
        }

        /// <summary>
        /// Groups the scheduler view by date
        /// </summary>
        private void menuGroupByCalendar_ItemClick(object sender, ItemClickEventArgs e)
        {
            SetGroupBy("Date");
        }

        #endregion

        #region Menu Schedule

        /// <summary>
        /// Refreshes the calendar and resource list from the database
        /// </summary>
        private void menuRefresh_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // The first status is set before any reload and the second only after all six
                // succeed. If a reload throws, the remaining reloads are skipped and control jumps
                // to the catch.
                PostStatus("Refreshing data...", Resources.bullet_ball_glass_green);
                // Tables reload in a fixed order (appointment, resource, dragdropappointments,
                // label, status, client), each with the same three true flags.
                RefreshAdapters("appointment", true, true, true);
                RefreshAdapters("resource", true, true, true);
                RefreshAdapters("dragdropappointments", true, true, true);
                RefreshAdapters("label", true, true, true);
                RefreshAdapters("status", true, true, true);
                RefreshAdapters("client", true, true, true);
                PostStatus("Refreshed data...", Resources.bullet_ball_glass_green);
            }
            catch (Exception ex)
            {
                logger.SetPrompt(true, string.Empty);
                // The source, stack trace and message are joined with newlines into one log entry
                // of type Error.
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, LogType.Error, EventType.Universal);
            }
        }

        /// <summary>
        /// Selects all appointments currently visible on calendar view
        /// </summary>
        private void menuSelectAllAppointments_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                PostStatus("Selecting All Appointments...", Resources.gear_run);
                Cursor = Cursors.AppStarting;
                // BeginUpdate is paired with InvokeEndUpdateSchedulerControl in the finally block,
                // so the control resumes updating whether the selection succeeds or fails.
                InvokeBeginUpdateSchedulerControl();
                // Clearing first makes the selection exactly the visible set rather than adding it
                // to whatever was already selected.
                schedulerControl.SelectedAppointments.Clear();
                // Only appointments that fall in the active view's visible intervals are selected.
                // For example, a Day view showing one day selects that day's appointments and none
                // from the following week.
                foreach (Appointment record in schedulerStorage.GetAppointments(schedulerControl.ActiveView.GetVisibleIntervals()))
                {
                    schedulerControl.SelectedAppointments.Add(record);
                }

                // The default cursor is restored here on success and in the catch block on
                // failure.
                Cursor = Cursors.Default;

                PostStatus("Ready", Resources.bullet_ball_glass_green);
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                logger.SetPrompt(true, string.Empty);
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, LogType.Error, EventType.Universal);
            }
            finally
            {
                // Runs on both the success and the failure path, matching the earlier begin-update
                // call.
                InvokeEndUpdateSchedulerControl();
            }
        }

        /// <summary>
        /// Prints a preview of the appointments visible in calendar view
        /// </summary>
        private void menuPrintPreview_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                DisableAutoRefresh();

                // When printing is not available, no form is shown and the handler goes straight
                // to re-enabling auto-refresh.
                if (schedulerControl.IsPrintingAvailable)
                    schedulerControl.ShowPrintOptionsForm();

                EnableAutoRefresh();
            }
            catch (Exception ex)
            {
                logger.SetPrompt(false, string.Empty);
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, LogType.Error, EventType.Universal);
            }
        }

        /// <summary>
        /// Opens the dialog that handles a backup of the database
        /// </summary>
        private void menuBackup_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                DisableAutoRefresh();

                // The backup dialog receives the value of Globals.Gl.GetConfiguration(). It is
                // shown modally with this form as owner, so the main form stays blocked until it
                // closes.
                frmBackupRestore frm = new frmBackupRestore(Globals.Gl.GetConfiguration());
                frm.ShowDialog(this);

                EnableAutoRefresh();
            }
            catch (FailedConnectionException ex)
            {
                // C# requires the more specific catch clauses before the general Exception clause.
                // Both connection and SQL failures therefore reach ReestablishConnection and are
                // never logged by the last clause.
                ReestablishConnection(ex);
            }
            catch (SqlException ex)
            {
                ReestablishConnection(ex);
            }
            catch (Exception ex)
            {
                logger.SetPrompt(true, string.Empty);
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, LogType.Error, EventType.Universal);
            }
        }

        #endregion

        #region Menu Client

        /// <summary>
        /// Shows the dialog that handles the list of clients associated to this schedule
        /// </summary>
        private void menuClientsForm_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                DisableAutoRefresh();

                ShowClientsForm(false);
                // Auto-refresh is turned back on as soon as the clients dialog closes, before the
                // client table reload.
                EnableAutoRefresh();

                // The client table is reloaded so that edits made in the dialog show up in the
                // form.
                RefreshAdapters("client", true, true, true);
            }
            catch (FailedConnectionException ex)
            {
                ReestablishConnection(ex);
            }
            catch (SqlException ex)
            {
                ReestablishConnection(ex);
            }
            catch (Exception ex)
            {
                logger.SetPrompt(true, string.Empty);
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, LogType.Error, EventType.Universal);
            }
        }

        #endregion

        #region Menu Appointment

        /// <summary>
        /// Create a new repeating appointment and its recurring appointment
        /// </summary>
        private void menuNewRecurringAppointment_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                DisableAutoRefresh();
                Appointment apt;
                // bool.Parse accepts only "true" or "false" in any letter case. Any other stored
                // text throws FormatException, which the outer catch logs, and no appointment form
                // is shown.
                if (bool.Parse(xmlappsettings.GetSetting("checkSetReminders", "false")))
                {
                    // With reminders on, the stored duration text (default "0 Seconds") is turned
                    // into a TimeSpan and passed with a true flag. Otherwise only the Pattern type
                    // is given.
                    apt = NewAppointment(AppointmentType.Pattern, true, TimeSpanHelper.TimeSpanFromEnglish(xmlappsettings.GetSetting("durationReminders", "0 Seconds")));
                }
                else
                {
                    apt = NewAppointment(AppointmentType.Pattern);
                }

                // Default subject and location come from the settings and are empty strings when
                // nothing is stored.
                apt.Subject = xmlappsettings.GetSetting("txSubject", "");
                apt.Location = xmlappsettings.GetSetting("txLocation", "");

                try
                {
                    // The runtime type name of the selected resource's Id decides the path. If Id
                    // is a Resource or an EmptyResource object, no specific resource is selected.
                    // Otherwise Id is treated as an int, so a selected resource whose Id is 12 is
                    // checked for create permission on 12. A non-int Id would make the cast throw
                    // InvalidCastException, which only the outer catch handles.
                    if (schedulerControl.SelectedResource.Id.GetType().FullName != "DevExpress.XtraScheduler.Resource" && schedulerControl.SelectedResource.Id.GetType().FullName != "DevExpress.XtraScheduler.Native.EmptyResource")
                    {
                        // Test and check the user has permission to create new appointments
                        if (CheckUserResourcePrivileges("resourcepermission_allowcreate", (int)schedulerControl.SelectedResource.Id))
                        {
                            // The true flag and four client privileges come from the current
                            // user's system permissions, so the dialog's client functions follow
                            // that user's rights.
                            frmCustomAppointment frm = new frmCustomAppointment(schedulerControl, apt, true,
                                CheckUserSystemPrivileges("systempermission_createclients"),
                                CheckUserSystemPrivileges("systempermission_editclients"),
                                CheckUserSystemPrivileges("systempermission_deleteclients"),
                                CheckUserSystemPrivileges("systempermission_viewclients"),
                                this);
                            // An Abort result from the appointment dialog is treated as a lost
                            // connection and starts reconnection.
                            if (frm.ShowDialog(this) == DialogResult.Abort)
                                ReestablishConnection(new Exception("Could not esablish connection in form customappointment"));
                        }
                        else
                        {
                            // When the permission check fails, only this message is shown and no
                            // appointment dialog opens.
                            XtraMessageBox.Show("Current user does not have permission to create recurring appointments for this resource.", "Resource Permissions");
                        }
                    }
                    else
                    {
                        // Without a specific resource, the dialog opens with the false flag and
                        // all four client privileges true, and no permission check is made.
                        frmCustomAppointment frm = new frmCustomAppointment(schedulerControl, apt, false, true, true, true, true, this);
                        if (frm.ShowDialog(this) == DialogResult.Abort)
                            ReestablishConnection(new Exception("Could not esablish connection in form customappointment"));
                    }
                }
                catch (FailedConnectionException ex)
                {
                    // These inner catches cover only the dialog section. Anything else thrown
                    // there propagates to the outer catch and is logged.
                    ReestablishConnection(ex);
                }
                catch (SqlException ex)
                {
                    ReestablishConnection(ex);
                    // HandleSqlExceptionError may call ReestablishConnection again when one of the
                    // SQL errors is connection related.
                    HandleSqlExceptionError(ex);
                }

                // Reached after the inner catches as well, so auto-refresh is re-enabled after a
                // handled connection or SQL failure.
                EnableAutoRefresh();
            }
            catch (Exception ex)
            {
                logger.SetPrompt(true, string.Empty);
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, LogType.Error, EventType.Universal);
            }
        }

        #endregion

        #region Connections

        /// <summary>
        /// This method handles errors when the application cant pull data from the server
        /// Handles the Sql exception error.
        /// </summary>
        /// <param name="ex">The ex.</param>
        private void HandleSqlExceptionError(SqlException ex)
        {
            // The data-loading flag is cleared before anything is reported.
            _bDataLoading = false;
            // The builder starts with room for 1000 characters and grows if the error text is
            // longer.
            StringBuilder sbErrorMessages = new StringBuilder(1000);
            bool connectionError = false;

            for (int i = 0; i < ex.Errors.Count; i++)
            {
                // Each SqlError adds "Message: … Number: …" with no separator between entries. For
                // example, two errors give "Message: x Number: 1Message: y Number: 2".
                sbErrorMessages.AppendFormat("Message: {0} Number: {1}",
                    ex.Errors[i].Message,
                    ex.Errors[i].Number);

                // A single connection-related number among the errors is enough to choose the
                // connection branch below.
                if (IsConnectionRelatedSqlErrorNumber(ex.Errors[i].Number))
                    connectionError = true;
            }

            // Every error text goes to the event log, whichever branch follows.
            Logger.PostToEventLog(System.Diagnostics.EventLogEntryType.Error, sbErrorMessages.ToString());

            if (connectionError)
            {
                // Invoke runs the lambda on the thread that owns the form's handle and waits for
                // it to finish, so the status update and the reconnect both happen on that thread.
                Invoke(new MethodInvoker(() =>
                {
                    PostStatus("Failed to retrieve data due to connection issues.", Resources.bullet_ball_glass_red);
                    ReestablishConnection(ex);
                }));
            }
            else
            {
                // For non-connection errors, the status turns red and the connection manager is
                // notified, but ReestablishConnection is not called.
                PostStatus("Failed to retrieve data. There was an error in the application.", Resources.bullet_ball_glass_red);
                connectionManager1.NotifyConnectionFailure();
            }
        }

        #endregion

        #region Menu Navigation

        /// <summary>
        /// Shows the docking panel that houses the list of resources
        /// </summary>
        private void menuResourceListNav_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The navigation handlers only bring their docking panel into view; they load or
            // search nothing.
            dockResources.Show();
        }

        /// <summary>
        /// Shows the docking panel that houses the calendar
        /// </summary>
        private void menuCalendarNav_ItemClick(object sender, ItemClickEventArgs e)
        {
            dockCalendar.Show();
        }

        private void menuHelpNav_ItemClick(object sender, ItemClickEventArgs e)
        {

        }

        /// <summary>
        /// Shows the docking panel for the search results
        /// </summary>
        private void menuSearchNav_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Only the results panel is shown here; the search itself runs in
            // barSearchAppointments_ItemClick.
            dockClientSearchResults.Show();
        }

        /// <summary>
        /// Restores the default settings for the scheduler control
        /// </summary>
        private void menuRestoreDefaultLayout_ItemClick(object sender, ItemClickEventArgs e)
        {
            RestoreDefaultLayout();
        }

        #endregion

        #region Menu Resource

        /// <summary>
        /// Refreshes the list of resources
        /// </summary>
        private void menuAddResource_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // Despite the handler's name, no resource is added; only the resource table is
                // reloaded while auto-refresh is off.
                DisableAutoRefresh();
                // Refresh resources here.
                RefreshAdapters("resource", true, true, true);
                EnableAutoRefresh();

            }
            catch (Exception ex)
            {
                logger.SetPrompt(true, string.Empty);
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, LogType.Error, EventType.Universal);
            }
        }

        /// <summary>
        /// Shows the dialog that handles the resource list
        /// </summary>
        private void menuResourcesForm_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                DisableAutoRefresh();

                // The limit messages are assigned before ShowDialog, so the dialog already holds
                // them when a limit is reached.
                frmResources frm = new frmResources(false);

                frm.FreeLimitExceededMessage = "You have exceeded Free limit. Would you like to upgrade?";
                frm.PaidLimitExceededMessage = "You have exceeded the limit would you like to upgrade the plan by creating a ticket.";
                frm.TrialLimitExceededMessage = "You have exceeded Trial limit. Would you like to upgrade?";

                frm.ShowDialog(this);

                // Here the resource table is reloaded before auto-refresh is re-enabled, the
                // reverse of the order in the clients handler.
                RefreshAdapters("resource", true, true, true);
                EnableAutoRefresh();
            }
            catch (FailedConnectionException ex)
            {
                ReestablishConnection(ex);
            }
            catch (SqlException ex)
            {
                ReestablishConnection(ex);
            }
            catch (Exception ex)
            {
                // Unlike the handlers above, other errors here go to Logger.PostToWebAndEventLog
                // rather than the instance logger.
                Logger.PostToWebAndEventLog(System.Diagnostics.EventLogEntryType.Error, ex);
            }
        }

        #endregion

        #region Menu Administrator

        /// <summary>
        /// Establishes a connection to the database and loads the username list and handles the security
        /// </summary>
        private void menuAdminLogin_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // All connection, user list and security work is delegated to Connect with a false
                // flag. Anything it throws is posted to the web and event logs.
                Connect(false);
            }
            catch (Exception ex)
            {
                Logger.PostToWebAndEventLog(System.Diagnostics.EventLogEntryType.Error, ex);
            }
        }
        #endregion

        #region Bar Admin

        /// <summary>
        /// Locks the form if the lock menu item is clicked
        /// </summary>
        private void barButtonItem4_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The lock item passes false to LockForm and has no exception handling of its own.
            LockForm(false);
        }

        private void ShowAdministratorPasswordForm()
        {
            try
            {
                // Shown without an owner, so no parent form is set for the dialog.
                frmAdminPassword frm = new frmAdminPassword(Globals.Gl.GetConfiguration(), false, true);
                frm.ShowDialog();

                // Both a successful admin login and a successful ordinary login refresh the user's
                // security group. Any other result leaves it unchanged.
                if (frm.PasswordResult == Valrovio.VisualFramework.Forms.PasswordResult.SuccessfulAdminLogin)
                    RefreshUserSecurityGroup();
                else if (frm.PasswordResult == Valrovio.VisualFramework.Forms.PasswordResult.SuccessfulLogin)
                    RefreshUserSecurityGroup();
            }
            catch (FailedConnectionException ex)
            {
                ReestablishConnection(ex);
            }
            catch (SqlException ex)
            {
                ReestablishConnection(ex);
            }
            catch (Exception ex)
            {
                Logger.PostToWebAndEventLog(System.Diagnostics.EventLogEntryType.Error, ex);
            }
        }

        private void menuChangeAdminPassword_ItemClick(object sender, ItemClickEventArgs e)
        {
            ShowAdministratorPasswordForm();
        }

        #endregion

        #region Status Bar

        private void InvokePostStatus(string message, Image glyph)
        {
            // For callers not on the form's thread: Invoke blocks the caller until PostStatus has
            // run on the thread that owns the form.
            Invoke(new MethodInvoker(() =>
            {
                PostStatus(message, glyph);
            }));
        }

        /// <summary>
        /// Sets only the caption; the status icon keeps whatever glyph it had.
        /// </summary>
        private void PostStatus(string message)
        {
            barStatusPanel.Caption = message;
        }

        /// <summary>
        /// Changes the icon on the status bar
        /// </summary>
        private void PostStatus(string message, Image glyph)
        {
            // The glyph is set first, then the caption through the one-argument overload, so both
            // change in one call.
            barStatusPanel.Glyph = glyph;
            PostStatus(message);
        }

        #endregion

        #region Context Menu

        /// <summary>
        /// The context-menu handlers forward directly with no try/catch. Exceptions from them are
        /// not caught here, unlike menuCopy, menuPaste and menuCut.
        /// </summary>
        private void PrintAppointment_Click(object Sender, EventArgs e)
        {
            PrintSelectedAppointment();
        }

        private void CutAppointment_Click(object Sender, EventArgs e)
        {
            CutAppointment();
        }

        private void CopyAppointment_Click(object Sender, EventArgs e)
        {
            CopyAppointment();
        }

        private void PasteAppointment_Click(object Sender, EventArgs e)
        {
            PasteAppointment();
        }

        #endregion
        #region Bar Import Data
        // Opens the dialog for importing resources, clients and appointments
        private void barImportData_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                DisableAutoRefresh();
                // Keys name the tables to import, and each maps to a new, empty typed table from
                // SchedulerDataSetUnfiltered. The import dialog receives these together with the
                // configuration value.
                Hashtable htbl = new Hashtable();
                //add tables that need to be imported
                htbl.Add("Resource", new SchedulerDataSetUnfiltered.resourceDataTable());
                htbl.Add("Client", new SchedulerDataSetUnfiltered.clientDataTable());
                htbl.Add("Appointment", new SchedulerDataSetUnfiltered.appointmentDataTable());
                frmImport frm = new frmImport(Globals.Gl.GetConfiguration(), htbl);
                // Shown without an owner.
                frm.ShowDialog();
                
                EnableAutoRefresh();
                
            }
            catch (FailedConnectionException ex)
            {
                ReestablishConnection(ex);
            }
            catch (Exception ex)
            {
                // Only this branch resets the cursor before logging; the connection-failure branch
                // does not touch it.
                this.Cursor = Cursors.Default;
                Logger.PostToWebAndEventLog(System.Diagnostics.EventLogEntryType.Error, ex);
            }
        }
        #endregion
        #region Bar View Items

        // Adjusts the calendar to view by day
        private void barViewDaily_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Assigning ActiveViewType switches the control's view at once. The four view handlers
            // differ only in the enum value.
            schedulerControl.ActiveViewType = SchedulerViewType.Day;
        }

        // Adjusts calendar to view by work work, excludes weekends
        private void barWorkWeekView_ItemClick(object sender, ItemClickEventArgs e)
        {
            schedulerControl.ActiveViewType = SchedulerViewType.WorkWeek;
        }

        // Adjust the calendar to view by week
        private void barWeeklyView_ItemClick(object sender, ItemClickEventArgs e)
        {
            schedulerControl.ActiveViewType = SchedulerViewType.Week;
        }

        // Adjusts the calendar to view by month
        private void barMontlyView_ItemClick(object sender, ItemClickEventArgs e)
        {
            schedulerControl.ActiveViewType = SchedulerViewType.Month;
        }

        #endregion

        #region Docking Panels

        // Closes the main form
        private void barClose_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Close raises the form's normal closing events before it shuts.
            Close();
        }

        #endregion

        #region Menu Search Dropdown

        // If no client is selected then give a warning in a msg box. Else 
        // Searches the calendar for appointments for selected client
        private void barSearchAppointments_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // A null EditValue means no client has been chosen in the dropdown. Otherwise the
                // value is unboxed to int, so a non-int value throws InvalidCastException, which
                // is caught and logged below.
                if (barEditSearch.EditValue != null)
                {
                    dockClientSearchResults.Show();
                    // Pass id from "actual" sql server database id.
                    SearchResult((int)barEditSearch.EditValue);
                }
                else
                {
                    // The box caption is read with Globals.Gl.Get and the key APP.TITLE.
                    XtraMessageBox.Show(this, "Select a client from the dropdown before clicking search.", Globals.Gl.Get("APP.TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

            }
            catch (Exception ex)
            {
                logger.SetPrompt(true, string.Empty);
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, LogType.Error, EventType.Universal);
            }
        }

        // Runs the client search when the search value changes
        private void barEditSearch_EditValueChanged(object sender, EventArgs e)
        {
            // Every change to the search editor's value runs ClientSearch again.
            ClientSearch();
        }

        #endregion

        private void barLabels_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                DisableAutoRefresh();
                // The control configuration is saved before the label dialog opens.
                xmlcontrolpersistence.saveConfiguration();
                frmLabel frm = new frmLabel(false);
                frm.ShowDialog(this);

                // The adapters are reloaded after the dialog closes and before auto-refresh is
                // turned back on.
                RefreshAdapters("", true, true, true);
                EnableAutoRefresh();
            }
            catch (FailedConnectionException ex)
            {
                ReestablishConnection(ex);
            }
            catch (SqlException ex)
            {
                ReestablishConnection(ex);
            }
            catch (Exception ex)
            {
                Logger.PostToWebAndEventLog(System.Diagnostics.EventLogEntryType.Error, ex);
            }
        }
        #region Menu Bar
        // Opens the dialog for outlook option
        private void barSynchronizeOutlook_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                DisableAutoRefresh();
                // The dialog receives the storage, the control and the active view's visible
                // interval, so it works on the date range currently on screen.
                frmOutlookSynchronize frm = new frmOutlookSynchronize(Globals.Gl.GetConfiguration(), schedulerStorage, schedulerControl, schedulerControl.ActiveView.ViewInfo.VisibleIntervals.Interval);
                frm.ShowDialog(this);
                EnableAutoRefresh();
            }
            catch (FailedConnectionException ex)
            {
                ReestablishConnection(ex);
            }
            catch (SqlException ex)
            {
                ReestablishConnection(ex);
            }
            catch (Exception ex)
            {
                Logger.PostToWebAndEventLog(System.Diagnostics.EventLogEntryType.Error, ex);
            }

        }

        private void barOutlookImport_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                DisableAutoRefresh();
                // Same inputs as the synchronize dialog, but shown without an owner.
                frmOutlookImport frm = new frmOutlookImport(Globals.Gl.GetConfiguration(), schedulerStorage, schedulerControl, schedulerControl.ActiveView.ViewInfo.VisibleIntervals.Interval);
                frm.ShowDialog();
                EnableAutoRefresh();
            }
            catch (FailedConnectionException ex)
            {
                ReestablishConnection(ex);
            }
            catch (SqlException ex)
            {
                ReestablishConnection(ex);
            }
            catch (Exception ex)
            {
                Logger.PostToWebAndEventLog(System.Diagnostics.EventLogEntryType.Error, ex);
            }
        }

        private void barStatuses_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                DisableAutoRefresh();
                frmStatus frm = new frmStatus(false);
                frm.ShowDialog(this);

                RefreshAdapters("", true, true, true);

                // After the tables reload, RefreshData makes the scheduler control refresh its
                // displayed data so the status changes appear.
                schedulerControl.RefreshData();
                EnableAutoRefresh();
            }
            catch (FailedConnectionException ex)
            {
                ReestablishConnection(ex);
            }
            catch (SqlException ex)
            {
                ReestablishConnection(ex);
            }
            catch (Exception ex)
            {
                Logger.PostToWebAndEventLog(System.Diagnostics.EventLogEntryType.Error, ex);
            }
        }

        private void barAppointmentTemplate_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                DisableAutoRefresh();

                frmAppointmentTemplates frm = new frmAppointmentTemplates(false);
                frm.ShowDialog(this);

                EnableAutoRefresh();

                // Drag-and-drop templates are reloaded after auto-refresh is re-enabled, so they
                // reflect edits made in the dialog.
                RefreshAdapters("dragdropappointments", true, true, true);
            }
            catch (FailedConnectionException ex)
            {
                ReestablishConnection(ex);
            }
            catch (SqlException ex)
            {
                ReestablishConnection(ex);
            }
            catch (Exception ex)
            {
                Logger.PostToWebAndEventLog(System.Diagnostics.EventLogEntryType.Error, ex);
            }

        }

        private void barRefreshResource_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // Reloads only the resource table, without pausing auto-refresh.
                RefreshAdapters("resource", true, true, true);
            }
            catch (FailedConnectionException ex)
            {
                ReestablishConnection(ex);
            }
            catch (SqlException ex)
            {
                ReestablishConnection(ex);
            }
            catch (Exception ex)
            {
                Logger.PostToWebAndEventLog(System.Diagnostics.EventLogEntryType.Error, ex);
            }
        }

        #endregion

        private void barCalendarPrintPreview_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                DisableAutoRefresh();
                // Goes straight to the preview, not to the print-options form used by
                // menuPrintPreview_ItemClick.
                schedulerControl.ShowPrintPreview();
                EnableAutoRefresh();
            }
            catch (Exception ex)
            {
                logger.SetPrompt(true, string.Empty);
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, LogType.Error, EventType.Universal);
            }
        }

        private void barSchedulesByResource_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // The string key passed to frmScheduleReport picks the report grouping. The
                // Client, None and AppointmentDetails handlers differ only in this key and in
                // their error handling.
                frmScheduleReport frm = new frmScheduleReport("Resource");
                frm.ShowDialog(this);
            }
            catch (Exception ex)
            {
                Logger.PostToWebAndEventLog(System.Diagnostics.EventLogEntryType.Error, ex);
            }
        }

        private void barSchedulesByClient_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                frmScheduleReport frm = new frmScheduleReport("Client");
                frm.ShowDialog(this);
            }
            catch (Exception ex)
            {
                Logger.PostToWebAndEventLog(System.Diagnostics.EventLogEntryType.Error, ex);
            }
        }

        private void barSchedulesByNone_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                DisableAutoRefresh();
                frmScheduleReport frm = new frmScheduleReport("None");
                frm.ShowDialog(this);
                EnableAutoRefresh();
            }
            catch (Exception ex)
            {
                Logger.PostToWebAndEventLog(System.Diagnostics.EventLogEntryType.Error, ex);
            }
        }

        private void barClientsList_ItemClick(object sender, ItemClickEventArgs e)
        {
            rptClientListDetail app = new rptClientListDetail();
            // The using block disposes the print tool when the block exits.
            using (ReportPrintTool printer = new ReportPrintTool(app))
            {
                printer.ShowPreview();
            }
        }

        private void barChartAppointmentDistributions_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The chart window is shown modelessly with this form as owner, so the user can keep
            // working in the main form.
            AppointmentsDistributionChart appointmentsDistributionChart = new AppointmentsDistributionChart(Globals.Gl.GetConfiguration(), this);
            appointmentsDistributionChart.Show(this);
        }

        private void menuRefreshResources_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Same reload as barRefreshResource_ItemClick but without a try/catch, so any
            // exception propagates out of the handler.
            RefreshAdapters("resource", true, true, true);
        }

        private void barRefreshResources_ItemClick(object sender, ItemClickEventArgs e)
        {
            RefreshAdapters("resource", true, true, true);
        }

        #region Miscellaneous Menu Items

        // Refreshes the clients data
        private void menuRefreshClient_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Delegates the whole client reload to RefreshClientsData.
            RefreshClientsData();
        }

        // Pastes copied appointments onto the scheduler
        private void menuPaste_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // Paste failures are logged through the instance logger with SetPrompt(false,
                // ...), as copy failures are below.
                PasteAppointment();
            }
            catch (Exception ex)
            {
                logger.SetPrompt(false, string.Empty);
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, LogType.Error, EventType.Universal);
            }
        }

        // Copies the selected appointmens and stores them in memory
        private void menuCopy_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                CopyAppointment();
            }
            catch (Exception ex)
            {
                logger.SetPrompt(false, string.Empty);
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, LogType.Error, EventType.Universal);
            }
        }

        // Shows the startup spash screen, no registration
        private void contextAbout_Click(object sender, EventArgs e)
        {
            try
            {
                frmSplash frm = new frmSplash();
                // Shown modelessly, so the handler returns at once.
                frm.Show();
            }
            catch (Exception ex)
            {
                logger.SetPrompt(true, string.Empty);
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, LogType.Error, EventType.Universal);
            }
        }

        private void menuCustomize_ItemClick(object sender, ItemClickEventArgs e)
        {

        }

        /// <summary>
        /// Opens the purchase page in a browser.
        /// </summary>
        private void menuBuyNow_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // Process.Start opens the configured value with the system's default handler. If
                // it fails, the error is logged without an event type and the user sees the value
                // that could not be opened.
                System.Diagnostics.Process.Start(Globals.Gl.Get("REGISTRATION.BUYURL"));
            }
            catch (Exception ex)
            {
                logger.SetPrompt(false, string.Empty);
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, LogType.Error);
                XtraMessageBox.Show("Could not open URL: " + Globals.Gl.Get("REGISTRATION.BUYURL"), "Registration", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Opens the forum page in a browser.
        /// </summary>
        private void menuSupportForum_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // Same pattern as menuBuyNow, using the REGISTRATION.FORUM key and a Forum
                // caption.
                System.Diagnostics.Process.Start(Globals.Gl.Get("REGISTRATION.FORUM"));
            }
            catch (Exception ex)
            {
                logger.SetPrompt(false, string.Empty);
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, LogType.Error);
                XtraMessageBox.Show("Could not open URL: " + Globals.Gl.Get("REGISTRATION.FORUM"), "Forum", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Opens the request page in a browser.
        /// </summary>
        private void menuRequestFeatures_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // Same pattern again, using the REGISTRATION.REQUESTFEATURES key.
                System.Diagnostics.Process.Start(Globals.Gl.Get("REGISTRATION.REQUESTFEATURES"));
            }
            catch (Exception ex)
            {
                logger.SetPrompt(false, string.Empty);
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, LogType.Error);
                XtraMessageBox.Show("Could not open URL: " + Globals.Gl.Get("REGISTRATION.REQUESTFEATURES"), "Request Features", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Prints the selected appointment.
        /// </summary>
        private void PrintSelectedAppointment()
        {
            // Only the first selected appointment is printed, and only when its appointment_guid
            // custom field is not null. Otherwise nothing happens.
            if (schedulerControl.SelectedAppointments.Count > 0)
            {
                Appointment apt = schedulerControl.SelectedAppointments[0];
                if (apt.CustomFields["appointment_guid"] != null)
                {
                    // The GUID field is converted to a string and passed with the appointment's
                    // start and end to the detail report.
                    rptScheduleByClientDetail rpt = new rptScheduleByClientDetail(Convert.ToString(apt.CustomFields["appointment_guid"]), apt.Start, apt.End);
                    rpt.ShowPreview();
                }
            }
        }
        #endregion

        #region Bar Advance Options bar_ItemClick Methods

        private void barAppointmentDetails_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Opened with the AppointmentDetails key, without auto-refresh bracketing or exception
            // handling.
            frmScheduleReport appointmentDetail = new frmScheduleReport("AppointmentDetails");
            appointmentDetail.ShowDialog(this);
        }

        // Shows the client birthday list report
        private void barClientBirthdays_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The birthday report preview opens directly, with no exception handling.
            rptClientBirthdayList app = new rptClientBirthdayList();
            app.ShowPreview();
        }

        #endregion

        #region Menu Cut
        private void menuCut_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // A SqlException is not caught separately here, so it falls to the last clause and
                // is posted to the logs rather than triggering reconnection.
                CutAppointment();
            }
            catch (FailedConnectionException ex)
            {
                ReestablishConnection(ex);
            }
            catch (Exception ex)
            {
                Logger.PostToWebAndEventLog(System.Diagnostics.EventLogEntryType.Error, ex);
            }
        }
        #endregion
    }
}
