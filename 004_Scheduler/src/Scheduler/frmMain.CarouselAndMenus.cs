/*
 * Holds the main form's handlers for the appointment carousel, the tray context menu and the
 * ribbon menu items. The carousel is an in-memory table of string columns bound to a card layout
 * view; other code fills it, and the methods here find a card by appointment GUID plus start time,
 * read the focused card's cells to open or locate an appointment, and paint a date, resource,
 * colour swatch and record counter over the grid. Most dialog handlers pause auto-refresh while a
 * modal form is open, then reload the affected data adapters and resume it. Connection and SQL
 * failures go to ReestablishConnection, and other errors go to the logger or the web and event
 * log. Two static helpers build a "Type.Method -> ..." call trail for debug-only logging.
 */
#region Using directives

using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Data.SqlClient;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.Reporting;
using DevExpress.XtraBars;
using Globals;
using Valrovio.VisualFramework.Controls;


using Valrovio.VisualFramework.Components;
using Valrovio.Framework.Configuration;
using Valrovio.Framework.Diagnostics;

using Valrovio.Framework.Helper;
using Valrovio.VisualFramework.Forms;

#endregion

namespace Scheduler
{
    public partial class frmMain : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Gives an empty string when the named column holds DBNull in the appointment row, and the
        /// value's ToString otherwise; DataRow.IsNull throws if the column name is not in the
        /// table.
        /// </summary>
        private string NZ(string field, SchedulerDataSet.appointmentRow row)
        {
            if (row.IsNull(field)) return "";
            return row[field].ToString();
        }

        /// <summary>
        /// Returns the fallback for a null reference or DBNull.Value and returns the object itself
        /// otherwise; the reference comparison works for DBNull because DBNull.Value is its single
        /// instance.
        /// </summary>
        private object NZ(Object obj, Object valueifnull)
        {
            if ((obj == DBNull.Value) || (obj == null)) return valueifnull;
            else return obj;
        }

        /// <summary>
        /// Builds the carousel's backing table and binds it to gridCarousel. The column names are
        /// read back by name in GotoCarouselAppointment, gridCarousel_Paint and the carousel menu
        /// handlers, so renaming one here breaks those lookups.
        /// </summary>
        private void InitializeCarousel()
        {
            try
            {
                dataTableCarousel = new DataTable("Appointment List");

                // No DataType is set on these columns, so each defaults to string; Start, End and
                // the two colours are stored as text and converted back with Convert.ToDateTime
                // and Convert.ToInt32 wherever they are read.
                string[] aryColumn = new string[] { "UniqueIdentifierCarousel", "ID", "Start", "End", "Subject", "Duration", "Description", "Resource", "Client", "LabelColor", "StatusColor" };
                for (int i = 0; i < aryColumn.Length; i++)
                {
                    DataColumn col = new DataColumn();
                    col.ColumnName = aryColumn[i];
                    dataTableCarousel.Columns.Add(col);
                }

                gridCarousel.DataSource = dataTableCarousel;
            }
            catch (Exception exception)
            {
                // On failure the error is posted and the grid may be left without a data source.
                Valrovio.Framework.Diagnostics.Logger.PostToWebAndEventLog(EventLogEntryType.Error, exception);
            }
        }

        private void FocusOnCurrentAppointment()
        {
            // Syncing only matters while the carousel is shown, so a hidden carousel ends the call
            // before any lookup.
            if (gridCarousel.Visible != true) return;

            try
            {
                // Only the first selected appointment is used, and with no selection nothing
                // changes.
                if (schedulerControl.SelectedAppointments.Count > 0)
                {
                    Appointment apt = schedulerControl.SelectedAppointments[0];
                    // The GUID comes from the appointment's custom field "appointment_guid", which
                    // has to match the carousel's UniqueIdentifierCarousel column for the lookup
                    // to find the card.
                    GotoCarouselAppointment(Convert.ToString(apt.CustomFields["appointment_guid"]), new TimeInterval(apt.Start, apt.End));
                }
            }
            catch (System.Exception exception)
            {
                logger.SetPrompt(false, "");
                logger.Send(exception.Source + "\n" + exception.StackTrace + "\n" + exception.Message, LogType.Error, EventType.Main);
            }
        }

        /// <summary>
        /// Scans the cards by visible index, converts each index to a row handle, and focuses the
        /// first card whose GUID and start time both match. The end of the interval is never
        /// compared. The start check separates cards that share a GUID. If nothing matches, the
        /// focused card stays as it was.
        /// </summary>
        private void GotoCarouselAppointment(string GUID, TimeInterval Timeinterval)
        {
            try
            {
                for (int i = 0; i < layoutCard.RowCount; i++)
                {
                    // The stored start is text, so it is parsed back with Convert.ToDateTime
                    // before the exact equality test against the interval's start.
                    if (Convert.ToString(layoutCard.GetRowCellValue(layoutCard.GetRowHandle(i), layoutCard.Columns["UniqueIdentifierCarousel"])) == GUID
                        && Convert.ToDateTime(layoutCard.GetRowCellValue(layoutCard.GetRowHandle(i), layoutCard.Columns["Start"])) == Timeinterval.Start)
                    {
                        layoutCard.FocusedRowHandle = layoutCard.GetRowHandle(i);
                        break;
                    }
                }
            }
            catch (Exception exception)
            {
                Valrovio.Framework.Diagnostics.Logger.PostToWebAndEventLog(EventLogEntryType.Error, exception);
            }
        }

        /// <summary>
        /// Draws a header over the carousel grid. With no records it shows only "No appointments
        /// scheduled."; otherwise it draws the focused card's date and time at (28,32), its
        /// resource at (5,56), a 14x14 square at (10,35) filled with the label colour and outlined
        /// 2 px in the status colour, and an "n of m" counter. Any exception, such as a cell that
        /// does not parse, stops drawing and is dropped without logging.
        /// </summary>
        private void gridCarousel_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            try
            {
                Graphics g = e.Graphics;
                Font fnt = new Font("Tahoma", 12, FontStyle.Bold);
                string strRecord = "No appointments scheduled.";
                e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;

                if (layoutCard.RecordCount > 0)
                {
                    string strText = "";
                    DateTime start = Convert.ToDateTime(layoutCard.GetFocusedRowCellValue("Start"));
                    // Produces "<long date> <short start time> - <short end time>" in the current
                    // culture; the date comes from Start and only the time part of End is shown.
                    strText = String.Format("{0} {1} - {2}", start.ToLongDateString(), Convert.ToDateTime(layoutCard.GetFocusedRowCellValue("Start")).ToShortTimeString(), Convert.ToDateTime(layoutCard.GetFocusedRowCellValue("End")).ToShortTimeString());
                    // VisibleRecordIndex is zero-based, so the third of ten cards reads "3 of 10".
                    strRecord = (layoutCard.VisibleRecordIndex + 1).ToString() + " of " + layoutCard.RecordCount.ToString();

                    g.DrawString(strText, fnt, Brushes.White, new PointF(28, 32));

                    g.DrawString("Resource: " + Convert.ToString(layoutCard.GetFocusedRowCellValue("Resource")), fnt, Brushes.White, new PointF(5, 56));

                    // Each colour cell holds a 32-bit ARGB integer as text; Convert.ToInt32 parses
                    // it and Color.FromArgb unpacks alpha, red, green and blue from it.
                    SolidBrush labelBrush = new SolidBrush(System.Drawing.Color.FromArgb(Convert.ToInt32(layoutCard.GetFocusedRowCellValue("LabelColor"))));
                    System.Drawing.Pen statusPen = new Pen(System.Drawing.Color.FromArgb(Convert.ToInt32(layoutCard.GetFocusedRowCellValue("StatusColor"))));
                    statusPen.Width = 2;
                    g.FillRectangle(labelBrush, 10, 35, 14, 14);
                    g.DrawRectangle(statusPen, 10, 35, 14, 14);
                }

                // The counter text is measured inside a 500x100 box with FitBlackBox so its drawn
                // width can be used to align it on the right.
                SizeF sizeF = new SizeF(500.0f, 100.0f);
                StringFormat strFmt = new StringFormat();
                strFmt.FormatFlags = StringFormatFlags.FitBlackBox;
                SizeF stringSize = new SizeF();
                stringSize = e.Graphics.MeasureString(strRecord, fnt, sizeF, strFmt);
                // Subtracting the measured width from the clip rectangle's right edge makes the
                // text end at that edge; a 60-pixel-wide counter in a clip ending at 400 starts at
                // x = 340.
                float xTop = (float)(e.ClipRectangle.Right - stringSize.Width);
                e.Graphics.DrawString(strRecord, fnt, Brushes.White, xTop, 30, strFmt);
            }
            catch (Exception)
            {
            }
        }

        private void layoutCard_RowCountChanged(object sender, System.EventArgs e)
        {
        }

        private void gridAppointmentListView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // GetDataRow returns null for handles that have no data row, such as group rows, and
            // the early return covers that case.
            DataRow dr = gridAppointmentListView.GetDataRow(e.FocusedRowHandle);
            if (dr == null || dr["appointment_startdate"] == null || dr["appointment_enddate"] == null) { return; }
            TimeInterval ti = new TimeInterval(Convert.ToDateTime(dr["appointment_startdate"]), Convert.ToDateTime(dr["appointment_enddate"]));
            // Moves the scheduler to the row's appointment, identified by GUID and the row's start
            // and end dates.
            GotoAppointment(Convert.ToString(dr["appointment_guid"]), ti, true);
        }

        private void contextReconnect_Click(object sender, System.EventArgs e)
        {
            // Reloads every adapter with the same arguments the configuration wizard handler uses.
            RefreshAdapters("", true, true, true);
        }

        private void ResumeWindowState()
        {
            // The window is restored to Normal before Activate, so a minimized window is shown and
            // brought to the front.
            WindowState = FormWindowState.Normal;
            Activate();
        }

        private void contextOpen_Click(object sender, System.EventArgs e)
        {
            try
            {
                ResumeWindowState();
            }
            catch (System.Exception exception)
            {
                logger.SetPrompt(true, "");
                logger.Send(exception.Source + "\n" + exception.StackTrace + "\n" + exception.Message, LogType.Error);
                // Resets the cursor in case an error leaves a wait cursor in place.
                this.Cursor = Cursors.Default;
            }
        }

        private void contextExit_Click(object sender, System.EventArgs e)
        {
            ExitApplication(true);
        }

        private void toolStripCarouselOpenAppointment_Click(object sender, EventArgs e)
        {
            try
            {
                // With no cards, GetFocusedRowCellValue yields null; Convert.ToDateTime(null) then
                // gives DateTime.MinValue and Convert.ToString(null) an empty string, and the
                // editor is called with those values.
                DateTime Start = Convert.ToDateTime(layoutCard.GetFocusedRowCellValue("Start"));
                DateTime End = Convert.ToDateTime(layoutCard.GetFocusedRowCellValue("End"));
                string GUID = Convert.ToString(layoutCard.GetFocusedRowCellValue("UniqueIdentifierCarousel"));
                EditAppointment(GUID, new TimeInterval(Start, End), false);
            }
            catch (Exception exception)
            {
                Valrovio.Framework.Diagnostics.Logger.PostToWebAndEventLog(EventLogEntryType.Error, exception);
            }
        }

        private void contextQuickView_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Does the same as the carousel "open" item, but reads the list grid's database column
            // names. No try block surrounds it, so any exception goes to the application's
            // handler.
            DateTime Start = Convert.ToDateTime(gridAppointmentListView.GetFocusedRowCellValue("appointment_startdate"));
            DateTime End = Convert.ToDateTime(gridAppointmentListView.GetFocusedRowCellValue("appointment_enddate"));
            string GUID = Convert.ToString(gridAppointmentListView.GetFocusedRowCellValue("appointment_guid"));
            EditAppointment(GUID, new TimeInterval(Start, End), false);
        }

        private void gotoAppointmentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DateTime Start = Convert.ToDateTime(layoutCard.GetFocusedRowCellValue("Start"));
            DateTime End = Convert.ToDateTime(layoutCard.GetFocusedRowCellValue("End"));
            string GUID = Convert.ToString(layoutCard.GetFocusedRowCellValue("UniqueIdentifierCarousel"));
            // Moves the scheduler to the focused card, then clears the carousel toggle button's
            // pressed state.
            GotoAppointment(GUID, new TimeInterval(Start, End), true);

            barCarouselView.Down = false;
        }

        /// <summary>
        /// With [Conditional("DEBUG")] the compiler drops every call to this method when DEBUG is
        /// not defined; the body is empty in every build.
        /// </summary>
        [Conditional("DEBUG")]
        public static void LogStackLocationStart(int verbosity = 5)
        {
        }

        [Conditional("DEBUG")]
        public static void LogStackLocationEnd(int verbosity = 5)
        {
        }

        /// <summary>
        /// Logs the prefix followed by up to 40 stack frames at the given verbosity. Because
        /// StackLocation's own frame is index 0, the default startingDepth of 1 makes the trail
        /// begin at this method. Calls are removed in non-DEBUG builds.
        /// </summary>
        [Conditional("DEBUG")]
        public static void LogStackLocation(string prefix, int verbosity = 5, int startingDepth = 1)
        {
            Valrovio.Framework.Diagnostics.ObservableLogger.Logger.LogFormat(verbosity, "{0}{1}", prefix, StackLocation(maxStackDepth: 40, startingDepth: startingDepth));
        }

        /// <summary>
        /// Captures the current stack and joins "DeclaringType.Method" for frames from
        /// startingDepth up to startingDepth + maxStackDepth, limited by the real frame count. For
        /// example, with 5 frames and the defaults, numFramesToSend = min(5, 21) = 5, so frames 1
        /// through 4 give four entries. A startingDepth at or past the frame count gives an empty
        /// string.
        /// </summary>
        public static string StackLocation(int maxStackDepth = 20, int startingDepth = 1)
        {
            var st = new System.Diagnostics.StackTrace();
            
            //we want to skip at least 1 frame (starting depth), and don't send stack frames > max depth specified
            int numFramesToSend = Math.Min(st.FrameCount, startingDepth + maxStackDepth);
            System.Reflection.MethodBase methodBase;
            var sb = new System.Text.StringBuilder(200);
            for (int i = startingDepth; i < numFramesToSend; i++)
            {
                methodBase = st.GetFrame(i).GetMethod();
                sb.AppendFormat("{0}.{1}", methodBase.DeclaringType.Name, methodBase.Name);
                // The arrow is added only between entries, never after the last one.
                if (i < numFramesToSend - 1)
                    sb.AppendFormat(" -> ");
            }

            return sb.ToString();
        }

        private void menuConnect_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Connect(true);
        }

        private void ClientSearch()
        {
            try
            {
                // An empty or null search value leaves the dock panel and results untouched.
                if (!String.IsNullOrEmpty(Convert.ToString(this.barEditSearch.EditValue)))
                {
                    this.dockClientSearchResults.Show();

                    // The panel is shown before searching. The edit value is cast straight to int,
                    // so a non-integer value throws and is caught by the general handler below.
                    SearchResult((int)this.barEditSearch.EditValue);
                    
                    gridViewSearchResults.BestFitColumns();
                    // The panel title takes the client name from whichever result row is focused
                    // after the search.
                    this.dockClientSearchResults.Text = "Search Results - " + Convert.ToString(gridViewSearchResults.GetFocusedRowCellValue("client_name"));
                }
            }
            catch (FailedConnectionException FailedConnection)
            {
                // Lost connections and SQL errors are sent to ReestablishConnection rather than
                // logged, and the same split appears in the handlers below.
                ReestablishConnection(FailedConnection);
            }
            catch (SqlException se)
            {
                ReestablishConnection(se);
            }
            catch (System.Exception exception)
            {
                logger.SetPrompt(false, "");
                logger.Send(exception.Source + "\n" + exception.StackTrace + "\n" + exception.Message, LogType.Error, EventType.View);
            }
        }

        private void menuExit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ExitApplication(true);
        }

        /// <summary>
        /// This handler and the next four differ only in the view name passed to SetActiveView;
        /// each name must be one SetActiveView recognizes.
        /// </summary>
        private void menuDayView_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                SetActiveView("Day");
            }
            catch (System.Exception exception)
            {
                logger.SetPrompt(false, "");
                logger.Send(exception.Source + "\n" + exception.StackTrace + "\n" + exception.Message, LogType.Error, EventType.View);
            }
        }

        private void menuWorkWeekView_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                SetActiveView("WorkWeek");
            }
            catch (System.Exception exception)
            {
                logger.SetPrompt(false, "");
                logger.Send(exception.Source + "\n" + exception.StackTrace + "\n" + exception.Message, LogType.Error, EventType.View);
            }
        }

        private void menuWeekView_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                SetActiveView("Week");
            }
            catch (System.Exception exception)
            {
                logger.SetPrompt(false, "");
                logger.Send(exception.Source + "\n" + exception.StackTrace + "\n" + exception.Message, LogType.Error, EventType.View);
            }
        }

        private void menuMonthView_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                SetActiveView("Month");
            }
            catch (System.Exception exception)
            {
                logger.SetPrompt(false, "");
                logger.Send(exception.Source + "\n" + exception.StackTrace + "\n" + exception.Message, LogType.Error, EventType.View);
            }
        }

        private void barTimeline_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                SetActiveView("Timeline");
            }
            catch (System.Exception exception)
            {
                logger.SetPrompt(false, "");
                logger.Send(exception.Source + "\n" + exception.StackTrace + "\n" + exception.Message, LogType.Error, EventType.View);
            }
        }

        private void menuClientsTable_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                // Auto-refresh is paused so a background reload does not run while the modal
                // clients dialog is open.
                DisableAutoRefresh();
                // The four booleans pass the user's create, edit, delete and view client
                // permissions into the dialog.
                frmClients frmClientsView = new frmClients(false,
                                                            CheckUserSystemPrivileges("systempermission_createclients"),
                                                            CheckUserSystemPrivileges("systempermission_editclients"),
                                                            CheckUserSystemPrivileges("systempermission_deleteclients"),
                                                            CheckUserSystemPrivileges("systempermission_viewclients"));
                
                frmClientsView.ShowDialogWithPermission(this);
                // The dialog is disposed before the client adapter is reloaded, so nothing in it
                // is used afterward.
                frmClientsView.Dispose();

                //Refresh clients because the user may have added or edited
                //clients from the form frmClients
                GC.Collect();
                RefreshAdapters("client", true, true, true);

                
                EnableAutoRefresh();
            }
            catch (FailedConnectionException FailedConnection)
            {
                ReestablishConnection(FailedConnection);
            }
            catch (System.Exception exception)
            {
                logger.SetPrompt(true, "");
                logger.Send(exception.Source + "\n" + exception.StackTrace + "\n" + exception.Message, LogType.Error, EventType.View);
            }
        }

        private void menuResourcesTable_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                // Works like the clients handler but passes no permissions and reloads only the
                // "resource" adapter.
                DisableAutoRefresh();
                frmResources frmResourcesView = new frmResources(false);
                frmResourcesView.ShowDialog(this);

                RefreshAdapters("resource", true, true, true);

                EnableAutoRefresh();
            }
            catch (System.Exception exception)
            {
                logger.SetPrompt(true, "");
                logger.Send(exception.Source + "\n" + exception.StackTrace + "\n" + exception.Message, LogType.Error, EventType.View);
            }
        }

        private void menuReconnect_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }

        private void menuNewAppointment_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                DisableAutoRefresh();

                Appointment apt;
                // "checkSetReminders" must parse as "true" or "false"; other text throws
                // FormatException, which the outer catch logs. The reminder lead time is parsed
                // from English text, with "0 Seconds" as the default.
                if (bool.Parse(xmlappsettings.GetSetting("checkSetReminders", "false")))
                {
                    apt = NewAppointment(AppointmentType.Normal, true, TimeSpanHelper.TimeSpanFromEnglish(xmlappsettings.GetSetting("durationReminders", "0 Seconds")));
                }
                else
                {
                    apt = NewAppointment(AppointmentType.Normal);
                }

                // The subject and location come from saved settings and default to empty strings.
                apt.Subject = xmlappsettings.GetSetting("txSubject", "");
                apt.Location = xmlappsettings.GetSetting("txLocation", "");

                try
                {
                    // The runtime type name of the selected resource's Id decides the path. A
                    // Resource or EmptyResource object sends the code to the else branch, which
                    // opens the dialog without a resource check and with all four client flags set
                    // to true. Any other Id is cast to int and checked for create permission on
                    // that resource.
                    if (schedulerControl.SelectedResource.Id.GetType().FullName != "DevExpress.XtraScheduler.Resource" &&
                        schedulerControl.SelectedResource.Id.GetType().FullName != "DevExpress.XtraScheduler.Native.EmptyResource")
                    {
                        if (CheckUserResourcePrivileges("resourcepermission_allowcreate", (int)schedulerControl.SelectedResource.Id))
                        {
                            frmCustomAppointment frmcustomappointment = new frmCustomAppointment(schedulerControl, apt, false,
                                                                                                CheckUserSystemPrivileges("systempermission_createclients"),
                                                                                                CheckUserSystemPrivileges("systempermission_editclients"),
                                                                                                CheckUserSystemPrivileges("systempermission_deleteclients"),
                                                                                                CheckUserSystemPrivileges("systempermission_viewclients"), this);
                            // An Abort result from the appointment dialog is handled as a lost
                            // connection.
                            if (frmcustomappointment.ShowDialog(this) == System.Windows.Forms.DialogResult.Abort)
                            {
                                ReestablishConnection(new Exception("Could not esablish connection in form customappointment"));
                            }
                        }
                        else
                        {
                            XtraMessageBox.Show("Current user does not have permission to create appointments for this resource.", "Resource Permissions");
                        }
                    }
                    else
                    {
                        frmCustomAppointment frmcustomappointment = new frmCustomAppointment(schedulerControl, apt, false, true, true, true, true, this);
                        if (frmcustomappointment.ShowDialog(this) == System.Windows.Forms.DialogResult.Abort)
                        {
                            ReestablishConnection(new Exception("Could not esablish connection in form customappointment"));
                        }
                    }
                    
                }
                catch (FailedConnectionException FailedConnection)
                {
                    ReestablishConnection(FailedConnection);
                }
                catch (SqlException se)
                {
                    ReestablishConnection(se);
                }
                catch (System.Exception exception)
                {
                    logger.SetPrompt(false, "");
                    logger.Send(exception.Source + "\n" + exception.StackTrace + "\n" + exception.Message, LogType.Error, EventType.View);
                }

                // Errors inside the inner block are caught there, so auto-refresh is resumed after
                // them as well. The outer catch handles failures before that block, such as
                // settings parsing or NewAppointment.
                EnableAutoRefresh();
            }
            catch (System.Exception exception)
            {
                logger.SetPrompt(false, "");
                logger.Send(exception.Source + "\n" + exception.StackTrace + "\n" + exception.Message, LogType.Error, EventType.View);
            }
        }

        private void menuConfigurationWizard_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                // No wizard is shown here. Calendar preferences, the prefilter and auto-refresh
                // settings are reloaded first, then all adapters, so the data is loaded under the
                // new settings.
                RefreshCalendarPreferences();
                RefreshPrefilterPreference();
                RefreshAutoRefresh(false);
                RefreshAdapters("", true, true, true);
            }
            catch (System.Exception exception)
            {
                logger.SetPrompt(true, "");
                logger.Send(exception.Source + "\n" + exception.StackTrace + "\n" + exception.Message, LogType.Error, EventType.View);
            }
        }

        private void menuPreferences_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                DisableAutoRefresh();
                frmPreferences frmPreferencesView = new frmPreferences();
                frmPreferencesView.ShowDialog(this);

                // After the dialog closes, scheduler updates are grouped until the finally block
                // ends them, so the three preference refreshes redraw as one update.
                InvokeBeginUpdateSchedulerControl();

                RefreshCalendarPreferences();
                RefreshPrefilterPreference();
                RefreshAutoRefresh(false);

                EnableAutoRefresh();
            }
            catch (System.Exception exception)
            {
                logger.SetPrompt(false, "");
                logger.Send(exception.Source + "\n" + exception.StackTrace + "\n" + exception.Message, LogType.Error, EventType.View);
            }
            finally
            {
                // Placed in finally so the update bracket is closed even when a refresh throws.
                InvokeEndUpdateSchedulerControl();
            }
        }

        private void menuRegisterTrial_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                // The checks inside VerifyRegistration can fail on the connection, so its
                // connection and SQL errors are routed to ReestablishConnection.
                VerifyRegistration(true);
            }
            catch (FailedConnectionException FailedConnection)
            {
                ReestablishConnection(FailedConnection);
            }
            catch (SqlException se)
            {
                ReestablishConnection(se);
            }
            catch (System.Exception exception)
            {
                Valrovio.Framework.Diagnostics.Logger.PostToWebAndEventLog(EventLogEntryType.Error, exception);
            }
        }

        private void barManageUsers_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                // The users dialog opens only when PromptForMultiUserModeIfInSingleUserMode
                // returns true; the groups handler below uses the same check.
                if (PromptForMultiUserModeIfInSingleUserMode())
                {
                    DisableAutoRefresh();
                    frmUser frmUserView = new frmUser(false);
                    frmUserView.ShowDialog(this);
                    EnableAutoRefresh();
                }
            }
            catch (System.Exception exception)
            {
                Valrovio.Framework.Diagnostics.Logger.PostToWebAndEventLog(EventLogEntryType.Error, exception);
            }
        }

        private void barManageGroups_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                if (PromptForMultiUserModeIfInSingleUserMode())
                {
                    DisableAutoRefresh();
                    frmGroup frmGroupView = new frmGroup();
                    frmGroupView.ShowDialog(this);
                    EnableAutoRefresh();
                }
            }
            catch (System.Exception exception)
            {
                Valrovio.Framework.Diagnostics.Logger.PostToWebAndEventLog(EventLogEntryType.Error, exception);
            }
        }

        private void barEditSearch_ShowingEditor(object sender, DevExpress.XtraBars.ItemCancelEventArgs e)
        {
            try
            {
                // Auto-refresh stays paused while the search editor is open and is resumed in
                // barEditSearch_HiddenEditor. When the user lacks the view-clients permission, the
                // editor is cancelled and refresh is resumed here instead.
                DisableAutoRefresh();
                if (!CheckUserSystemPrivileges("systempermission_viewclients"))
                {
                    XtraMessageBox.Show("The current user does not have the permission to view clients.", "System Permissions");
                    e.Cancel = true;
                    EnableAutoRefresh();

                }
            }
            catch (System.Exception exception)
            {
                Valrovio.Framework.Diagnostics.Logger.PostToWebAndEventLog(EventLogEntryType.Error, exception);
            }
        }

        private void barLogout_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The login manager logs out before the stored credentials are cleared.
            userLoginManager1.Logout();
            clearLoginCredentials();
        }

        private void barChangeUserPassword_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DisableAutoRefresh();

            // An administrator is sent to the administrator password form, and only after
            // answering Yes. Any other user changes their own password, identified by Gl.UserID.
            if (Globals.Gl.IsAdminLoggedIn)
            {
                if (DevExpress.XtraEditors.XtraMessageBox.Show(this, "To change the administrator password use the 'Change Administrator Password' form under the administrator tab.\n\nWould you like to open the 'Change Administrator Password' form now?", "Change Password", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                {
                    frmAdminPassword frmadminpassword = new frmAdminPassword(Globals.Gl.GetConfiguration(), false);
                    frmadminpassword.ShowDialog(this);
                }
            }
            else
            {
                frmChangeUserPassword frmchangeuserpassword = new frmChangeUserPassword(Globals.Gl.GetConfiguration(), false, Globals.Gl.UserID);
                frmchangeuserpassword.ShowDialog(this);
            }

            EnableAutoRefresh();
        }

        private void barRefreshAllData_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            schedulerControl.Select();
            EnableAutoRefresh();
            // The scheduler takes focus and auto-refresh is turned on before a full reload. The
            // first flag is false here, where the other full reloads pass true.
            RefreshAdapters("", false, true, true);
        }

        private void openStartUpWizard()
        {
            frmStartupWizard frmStartUpWizardView = new frmStartupWizard();
            // Shown modally with no owner window.
            frmStartUpWizardView.ShowDialog();
        }

        private void barRegistrationWizard_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                DisableAutoRefresh();
                // The wizard receives the global configuration and the product name string.
                frmUserRegistrationWizard frmUserRegistrationWizardView = new frmUserRegistrationWizard(Globals.Gl.GetConfiguration(), "ScheduFlow");
                frmUserRegistrationWizardView.ShowDialog(this);
                EnableAutoRefresh();
            }
            catch (FailedConnectionException FailedConnection)
            {
                ReestablishConnection(FailedConnection);
            }
            catch (SqlException se)
            {
                ReestablishConnection(se);
            }
            catch (System.Exception exception)
            {
                Valrovio.Framework.Diagnostics.Logger.PostToWebAndEventLog(EventLogEntryType.Error, exception);
            }
        }

        private void barPrintPreviewAppointment_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            PrintSelectedAppointment();
        }

        private void barPrintSchedules_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                // The report form is created with the "AppointmentDetails" report name.
                frmScheduleReport frm = new frmScheduleReport("AppointmentDetails");
                frm.ShowDialog(this);

            }
            catch (FailedConnectionException FailedConnection)
            {
                ReestablishConnection(FailedConnection);
            }
            catch (Exception exception)
            {
                Valrovio.Framework.Diagnostics.Logger.PostToWebAndEventLog(EventLogEntryType.Error, exception);
            }
        }

        private void barEditSearch_HiddenEditor(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            EnableAutoRefresh();
        }

        private void barDiagnostics_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DisableAutoRefresh();
            frmDiagnostics frmdiagnostics = new frmDiagnostics(Globals.Gl.GetConfiguration());
            frmdiagnostics.ShowDialog(this);
            EnableAutoRefresh();
        }

        private void barGettingStarted_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                // The address comes from the global settings key and is opened through the shell.
                // On failure the error is logged and a message shows the address.
                System.Diagnostics.Process.Start(Globals.Gl.Get("HELP.GETTINGSTARTED"));
            }
            catch (Exception exception)
            {
                logger.SetPrompt(false, "");
                logger.Send(exception.Source + "\n" + exception.StackTrace + "\n" + exception.Message, LogType.Error);
                XtraMessageBox.Show("Could not open URL: " + Globals.Gl.Get("HELP.GETTINGSTARTED"), "Getting Started", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void barAddMobileUser_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DisableAutoRefresh();
            // The wizard receives the form's connection manager, not the global configuration.
            frmMobileUserWizard frmMobileUserWizardView = new frmMobileUserWizard(connectionManager1);
            frmMobileUserWizardView.ShowDialog(this);
            EnableAutoRefresh();
        }

        private void menuHelp_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                // Opens the help file's table of contents and then navigates to the
                // "UnderstandingScheduFlow.htm" topic.
                Help.ShowHelp(this, Globals.Gl.HelpProviderStatic.HelpNamespace, HelpNavigator.TableOfContents);
                Help.ShowHelp(this, Globals.Gl.HelpProviderStatic.HelpNamespace, HelpNavigator.Topic, "UnderstandingScheduFlow.htm");

            }
            catch (System.Exception exception)
            {
                logger.SetPrompt(false, "");
                logger.Send(exception.Source + "\n" + exception.StackTrace + "\n" + exception.Message, LogType.Error);
            }
        }

        private void menuSubscribe_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                // Opens the subscribe address through the shell; a failure is logged and a message
                // box is shown.
                System.Diagnostics.Process.Start(Globals.Gl.Get("REGISTRATION.SUBSCRIBEURL"));
            }
            catch (Exception exception)
            {
                logger.SetPrompt(false, "");
                logger.Send(exception.Source + "\n" + exception.StackTrace + "\n" + exception.Message, LogType.Error);
                XtraMessageBox.Show("Could not open URL: " + Globals.Gl.Get("REGISTRATION.BUYURL"), "Registration", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void menuAbout_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                frmSplash frmSplash = new frmSplash();
                // The splash form is shown modelessly as the about box, so this handler returns at
                // once.
                frmSplash.Show();
            }
            catch (Exception exception)
            {
                logger.SetPrompt(true, "");
                logger.Send(exception.Source + "\n" + exception.StackTrace + "\n" + exception.Message, LogType.Error, EventType.View);
            }
        }
    }
}
