/*
 * Part of the main ribbon form that handles search-result navigation, appointment tooltips and a
 * looping progress bar. It loads saved preferences from an XML settings store into the scheduler's
 * views, grouping, timeline scales, data-cache window and auto-refresh timer. It also switches
 * views, plays reminder sounds, saves and restores the dock layout, persists the label filter, and
 * turns dragged grid rows into new appointments. InitializeXMLSettings must succeed before any
 * method that reads xmlappsettings. StartProgress, StopProgress and the timer tick share the
 * nProgress counter, and grdTasks_MouseMove consumes downHitInfo. Most handlers catch every
 * exception and report it through logger.Send instead of letting it reach the UI thread.
 */
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraReports.UI;
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.Commands;
using DevExpress.XtraScheduler.Drawing;
using DevExpress.XtraScheduler.UI;
using Valrovio.Framework;
using Valrovio.Framework.Configuration;
using Valrovio.Framework.Diagnostics;
using Valrovio.Framework.Helper;
using Scheduler.Properties;
using System.Data;
using System.Data.SqlClient;
using System.Media;
using System.Diagnostics;
using System.IO;

namespace Scheduler
{
using Valrovio.VisualFramework.Configuration;
    public partial class frmMain : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        #region gridViewSearchResults Events
        /// <summary>
        /// Moves the scheduler to the appointment in the selected search row. It reads the start,
        /// end, label display name, appointment guid and optional resource id from named columns.
        /// It passes the resource id to CheckResources with false, ticks the matching entry in the
        /// label list, and then calls GotoAppointment with the row's time interval.
        /// </summary>
        private void gridViewSearchResults_Click(object sender, EventArgs e)
        {
            try
            {
                // When grid view data is clicked...
                barCarouselView.Down = false;

                // With no selected row there is nothing to open, so the handler returns quietly
                // and logs nothing.
                if (gridViewSearchResults.GetSelectedRows() == null || gridViewSearchResults.GetSelectedRows().Length == 0)
                {
                    return;
                }
                // With a multi-row selection, only the first selected handle is used.
                int search_row_handle = gridViewSearchResults.GetSelectedRows()[0];
                // XtraGrid gives group rows negative handles, and those rows carry no cell values,
                // so they are skipped.
                if (search_row_handle >= 0)
                {
                    // These are direct casts, so a DBNull or non-DateTime cell throws
                    // InvalidCastException. The outer catch then logs it as Critical and nothing
                    // is navigated.
                    DateTime start =
                        (DateTime)gridViewSearchResults.GetRowCellValue(search_row_handle, "appointment_starttime");
                    DateTime end =
                        (DateTime)gridViewSearchResults.GetRowCellValue(search_row_handle, "appointment_endtime");
                    // Convert.ToString turns a null or DBNull cell into an empty string, so this
                    // line never throws on a missing value.
                    string searchLabelName =
                        System.Convert.ToString(gridViewSearchResults.GetRowCellValue(search_row_handle,
                            "label_displayname"));

                    string appointmentId = System.Convert.ToString(gridViewSearchResults.GetRowCellValue(search_row_handle, "appointment_guid"));

                    // The test only excludes null. A DBNull resource cell passes it and reaches
                    // CheckResources as an empty string.
                    if (gridViewSearchResults.GetRowCellValue(search_row_handle, "appointment_resource_id") != null)
                    {
                        string resourceId =
                            System.Convert.ToString(gridViewSearchResults.GetRowCellValue(search_row_handle,
                                "appointment_resource_id"));
                        CheckResources(resourceId, false);
                    }

                    // FindStringExact needs the whole display text to match and returns -1 when no
                    // item does.
                    int labelIndex = checkedListBoxLabels.FindStringExact(searchLabelName);
                    if (labelIndex > -1)
                    {
                        checkedListBoxLabels.SetItemChecked(labelIndex, true);
                    }
                    else
                    {
                        // A missing label is logged as an error without a prompt, and execution
                        // falls through so the jump below still happens.
                        logger.SetPrompt(false, "");
                        logger.Send(
                            "gridViewSearchResults_Click:findingstringexact could not find a match for a label.",
                            LogType.Error, EventType.System);
                    }
                    // Runs whether or not a label was found, using the guid string and the row's
                    // start/end interval.
                    GotoAppointment(appointmentId, new TimeInterval(start, end), false);
                }
            }
            catch (Exception ex)
            {
                logger.SetPrompt(true, "");
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, LogType.Critical,
                    EventType.System);
            }
        }
        #endregion

        #region ToolTipController Events
        /// <summary>
        /// Replaces the tooltip only when the hovered object is an appointment's view info. Other
        /// hover targets keep the controller's normal tooltip. The body text comes from
        /// GetCustomDescription for that appointment.
        /// </summary>
        private void toolTipController_BeforeShow(object sender, DevExpress.Utils.ToolTipControllerShowEventArgs e)
        {
            try
            {
                // Retrieve an appointment displayed in the Scheduler.
                AppointmentViewInfo vi = ((DevExpress.Utils.ToolTipController)sender).ActiveObject as AppointmentViewInfo;
                if (vi != null && vi.Appointment != null)
                {
                    // Setup the ToolTip title and icon.
                    e.IconType = DevExpress.Utils.ToolTipIconType.Hand;
                    e.Title = "Appointment Details";
                    // Add the information to the tooltip that contains the appointment to provide the description, autocomment and time description.
                    // Modify the GetCustomDescription function to include or exclude information as desired.
                    e.ToolTip = GetCustomDescription(vi.Appointment);
                }
            }
            catch (Exception ex)
            {
                logger.SetPrompt(false, "");
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, LogType.Critical,
                    EventType.System);
            }

        }
        #endregion

        #region Progress Bar Functions
        /// <summary>
        /// Shows the bar, resets the shared counter to 0 and starts the timer that animates it.
        /// Application.DoEvents pumps pending messages so the bar repaints before the caller's
        /// synchronous work continues.
        /// </summary>
        private void StartProgress()
        {

            try
            {
                barProgressBar.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                nProgress = 0;
                timerProgress.Start();
                barProgressBar.EditValue = 0;
                Application.DoEvents();
            }
            catch (Exception ex)
            {
                logger.SetPrompt(true, "");
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, LogType.Critical, EventType.System);
            }
        }

        /// <summary>
        /// Stops the animation and resets the bar to 0. With hide false, the bar stays visible at
        /// zero instead of being removed.
        /// </summary>
        private void StopProgress(bool hide)
        {

            try
            {
                if (hide)
                {
                    barProgressBar.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                   
                }
                timerProgress.Stop();
                barProgressBar.EditValue = 0;
            }
            catch (Exception ex)
            {
                logger.SetPrompt(true, "");
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, LogType.Critical, EventType.System);
            }
        }

        /// <summary>
        /// Advances the bar by 5 on each tick and wraps around. The reset happens before display,
        /// so the shown values run 0, 5, …, 95 and then 0 again, and 100 is never shown.
        /// </summary>
        private void timerProgress_Tick(object sender, EventArgs e)
        {
            try
            {
                if (nProgress >= 100)
                {
                    nProgress = 0;
                }
                barProgressBar.EditValue = nProgress;
                nProgress += 5;
            }
            catch (Exception ex)
            {
                logger.SetPrompt(true, "");
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, LogType.Critical, EventType.System);
            }
        }
        #endregion

        #region Data Initializers: Settings
        /// <summary>
        /// Creates the XML settings store. The folder is LOCALAPPLICATIONDATAPATH + "\" +
        /// APPLICATIONDATAPATH from Globals, and the file name is CONDENSEDTITLE + ".config". It
        /// returns false when construction throws, and later Refresh* methods would then
        /// dereference an unset xmlappsettings.
        /// </summary>
        private bool InitializeXMLSettings()
        {
            try
            {
                // Initialize XML configuration object.
                xmlappsettings = new XMLAppSettings(Globals.Gl.Get("APP.LOCALAPPLICATIONDATAPATH") + "\\" + Globals.Gl.Get("APP.APPLICATIONDATAPATH"), Globals.Gl.Get("APP.CONDENSEDTITLE") + ".config");
                
            }
            catch (Exception ex)
            {
                logger.SetPrompt(true, "");
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, LogType.Critical);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Builds the database-backed settings from connectionManager1's connection string. The
        /// SqlException catch must come before the general one, because C# rejects a specific catch
        /// after a general one.
        /// </summary>
        private bool InitializeDBSettings()
        {
            try
            {
                dbappsettings = new DBAppSettings(connectionManager1.ConnectionString);
            }
            catch (SqlException sqlex)
            {
                // After a SqlException, the method hands the error to ReestablishConnection and
                // still returns true.
                ReestablishConnection(sqlex);
            }
            catch (Exception ex)
            {
                 // Any other failure shows a message box, logs Fatal, restores the default cursor
                 // and returns false.
                 XtraMessageBox.Show("Could not connect to database.", "Database Connection", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                logger.SetPrompt(true, "");
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, LogType.Fatal);
                Cursor = Cursors.Default;
                return false;
            }
            return true;
        }

        private void RefreshResourcesOnLoad()
        {
            try
            {
                // Passes the saved resource selection (empty string by default) to CheckResources
                // with true.
                CheckResources(xmlappsettings.GetSetting("resourcesCheckedListBox", ""), true);
            }
            catch (Exception ex)
            {
                // Failures here go only to the Windows event log as a warning, with no logger
                // prompt.
                Logger.PostToEventLog(EventLogEntryType.Warning, "RefreshResourcesOnLoad:\n" + ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message);
            }
        }

        /// <summary>
        /// Copies the saved calendar preferences onto each scheduler view inside a Begin/End update
        /// pair. A parse failure aborts the remaining assignments. Settings applied before the
        /// failure stay, and later ones keep their current values. The finally block makes sure
        /// EndUpdate runs even then.
        /// </summary>
        private void RefreshCalendarPreferences()
        {
            try
            {
                InvokeBeginUpdateSchedulerControl();
                // This branch only ever switches reminders on. The value "remindersdisable" (in
                // any case) leaves EnableReminders at whatever it already was.
                if (xmlappsettings.GetSetting("radioEnableReminders", "RemindersAll").ToLower() != "remindersdisable")
                {
                    schedulerStorage.EnableReminders = true;
                }
                

                //DAY VIEW
                schedulerControl.Views.DayView.TimeScale =
                    TimeSpanHelper.TimeSpanFromEnglish(xmlappsettings.GetSetting("comboTimeScale", "30 minutes"));
                // Times are stored as tick-count strings. The default is 9 hours, which is 9 ×
                // 3600 × 10,000,000 = 324,000,000,000 ticks. A non-numeric value makes long.Parse
                // throw FormatException.
                schedulerControl.Views.DayView.WorkTime.Start =
                    TimeSpan.FromTicks(long.Parse(xmlappsettings.GetSetting("timeWorkDayStart",
                        TimeSpan.FromHours(9).Ticks.ToString())));
                schedulerControl.Views.DayView.WorkTime.End =
                    TimeSpan.FromTicks(long.Parse(xmlappsettings.GetSetting("timeWorkDayEnd",
                        TimeSpan.FromHours(18).Ticks.ToString())));
                // The default visible range is 06:00 to 21:00, stored as ticks in the same way as
                // the work-time values.
                schedulerControl.Views.DayView.VisibleTime.Start =
                    TimeSpan.FromTicks(long.Parse(xmlappsettings.GetSetting("timeDayVisibleHoursStart",
                        TimeSpan.FromHours(6).Ticks.ToString())));
                schedulerControl.Views.DayView.VisibleTime.End =
                    TimeSpan.FromTicks(long.Parse(xmlappsettings.GetSetting("timeDayVisibleHoursEnd",
                        TimeSpan.FromHours(21).Ticks.ToString())));
                // The day view and the work-week view read the same checkShowWorkHoursOnly key, so
                // one preference controls both views.
                schedulerControl.Views.DayView.ShowWorkTimeOnly =
                    bool.Parse(xmlappsettings.GetSetting("checkShowWorkHoursOnly", "false"));
                // int.Parse with a default of "1" shows a single day unless the setting holds
                // another count.
                schedulerControl.Views.DayView.DayCount = int.Parse(xmlappsettings.GetSetting("spinDayViewDayCount", "1"));

                //WORK WEEK VIEW
                schedulerControl.Views.WorkWeekView.TimeScale =
                    TimeSpanHelper.TimeSpanFromEnglish(xmlappsettings.GetSetting("comboTimeScaleWorkWeek", "30 minutes"));
                // The work-week view has its own keys with a "WorkWeek" suffix but the same
                // defaults as the day view.
                schedulerControl.Views.WorkWeekView.WorkTime.Start =
                    TimeSpan.FromTicks(long.Parse(xmlappsettings.GetSetting("timeWorkDayStartWorkWeek",
                        TimeSpan.FromHours(9).Ticks.ToString())));
                schedulerControl.Views.WorkWeekView.WorkTime.End =
                    TimeSpan.FromTicks(long.Parse(xmlappsettings.GetSetting("timeWorkDayEndWorkWeek",
                        TimeSpan.FromHours(18).Ticks.ToString())));
                schedulerControl.Views.WorkWeekView.VisibleTime.Start =
                    TimeSpan.FromTicks(long.Parse(xmlappsettings.GetSetting("timeDayVisibleHoursStartWorkWeek",
                        TimeSpan.FromHours(6).Ticks.ToString())));
                schedulerControl.Views.WorkWeekView.VisibleTime.End =
                    TimeSpan.FromTicks(long.Parse(xmlappsettings.GetSetting("timeDayVisibleHoursEndWorkWeek",
                        TimeSpan.FromHours(21).Ticks.ToString())));
                schedulerControl.Views.WorkWeekView.ShowWorkTimeOnly =
                    bool.Parse(xmlappsettings.GetSetting("checkShowWorkHoursOnly", "false"));


                //WEEK VIEW
                schedulerControl.Views.WeekView.ShowStartTime =
                    bool.Parse(xmlappsettings.GetSetting("checkShowStartTimeWeek", "true"));
                // Week and month views both show start and end times by default, and clock-face
                // times are off.
                schedulerControl.Views.WeekView.ShowEndTime =
                    bool.Parse(xmlappsettings.GetSetting("checkShowEndTimeWeek", "true"));
                schedulerControl.Views.WeekView.ShowTimeAsClock =
                    bool.Parse(xmlappsettings.GetSetting("checkShowTimeAsClockWeek", "false"));


                //MONTH VIEW
                schedulerControl.Views.MonthView.ShowStartTime =
                    bool.Parse(xmlappsettings.GetSetting("checkShowStartTimeMonth", "true"));
                schedulerControl.Views.MonthView.ShowEndTime =
                    bool.Parse(xmlappsettings.GetSetting("checkShowEndTimeMonth", "true"));
                schedulerControl.Views.MonthView.ShowTimeAsClock =
                    bool.Parse(xmlappsettings.GetSetting("checkShowTimeAsClockMonth", "false"));
                // Weekend compression defaults to off, and showing weekends defaults to on.
                schedulerControl.Views.MonthView.CompressWeekend =
                    bool.Parse(xmlappsettings.GetSetting("checkCompressWeekend", "false"));
                schedulerControl.Views.MonthView.ShowWeekend =
                    bool.Parse(xmlappsettings.GetSetting("checkShowWeekend", "true"));
                // The month view shows 5 weeks unless the saved spin value says otherwise.
                schedulerControl.Views.MonthView.WeekCount = int.Parse(xmlappsettings.GetSetting("spinWeekCount", "5"));

                // The timeline scales are stored as one comma-separated list of display names, and
                // grouping defaults to "Resource".
                SetTimeLineScale(xmlappsettings.GetSetting("checkedListBoxTimeLineScale", "Day"));
                SetGroupBy(xmlappsettings.GetSetting("radioGroupBy", "Resource"));
            }
            catch (Exception ex)
            {
                logger.SetPrompt(true, "Some or all calendar preferences could not be retrieved properly.");
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, LogType.Critical, EventType.System);
            }
            finally
            {
                InvokeEndUpdateSchedulerControl();
            }
        }


        private void RefreshPrefilterPreference()
        {
            try
            {
                // Reads the data-cache window in days (30 ahead, 60 behind). If the second parse
                // fails, the first field has already been updated.
                _daysEndCache = int.Parse(xmlappsettings.GetSetting("spinDaysAhead", "30"));
                _daysStartCache = int.Parse(xmlappsettings.GetSetting("spinDaysBehind", "60"));
            }
            catch (Exception ex)
            {
                logger.SetPrompt(true, "Could not retrieve data cache preferences.");
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, LogType.Critical, EventType.System);
            }
        }

        /// <summary>
        /// Reads the auto-refresh period in seconds. A positive value marks auto-refresh as enabled
        /// and sets the timer interval. With DisableTimer true, the flag is still set but
        /// EnableAutoRefresh is not called. Zero or a negative value clears the flag and calls
        /// DisableAutoRefresh.
        /// </summary>
        private void RefreshAutoRefresh(bool DisableTimer)
        {
            try
            {
                int auto_refresh = int.Parse(xmlappsettings.GetSetting("spinAutoRefresh", "180"));
                if (auto_refresh > 0)
                {
                    bAutoRefreshTimerEnabled = true;
                    if (!DisableTimer)
                    {
                        EnableAutoRefresh();
                    }
                    // Converts seconds to milliseconds: the default 180 becomes 180,000. The
                    // product is an int, so values above 2,147,483 seconds overflow.
                    timerRefreshData.Interval = auto_refresh * 1000;
                }
                else
                {
                    bAutoRefreshTimerEnabled = false;
                    DisableAutoRefresh();
                }
            }
            catch (Exception ex)
            {
                logger.SetPrompt(true, "Could not retrieve auto referesh preferences.");
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, LogType.Critical, EventType.System);
            }
        }
        #endregion

        #region Getters and Setters

        /// <summary>
        /// Maps the stored grouping name onto the scheduler and disables the ribbon button for the
        /// mode now in force, enabling the other two. Null, empty or "None" means no grouping.
        /// "Date" disables barGroupByCalendar. Any other unrecognised string changes nothing.
        /// </summary>
        private void SetGroupBy(string GroupBy)
        {
            try
            {
                if (String.IsNullOrEmpty(GroupBy) || (GroupBy == "None"))
                {
                    schedulerControl.GroupType = SchedulerGroupType.None;
                    barGroupByNone.Enabled = false;
                    barGroupByCalendar.Enabled = true;
                    barGroupByResource.Enabled = true;
                }
                else if (GroupBy == "Date")
                {
                    schedulerControl.GroupType = SchedulerGroupType.Date;
                    barGroupByNone.Enabled = true;
                    barGroupByCalendar.Enabled = false;
                    barGroupByResource.Enabled = true;
                }
                else if (GroupBy == "Resource")
                {
                    schedulerControl.GroupType = SchedulerGroupType.Resource;
                    barGroupByNone.Enabled = true;
                    barGroupByCalendar.Enabled = true;
                    barGroupByResource.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                logger.SetPrompt(false, "");
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, LogType.Critical, EventType.System);
            }
        }

        /// <summary>
        /// Returns the string form of the active view that SetActiveView accepts. Any view type not
        /// listed is reported as "Day".
        /// </summary>
        private string GetActiveView()
        {
            if (schedulerControl.ActiveViewType == SchedulerViewType.Day)
                return "Day";
            else if (schedulerControl.ActiveViewType == SchedulerViewType.WorkWeek)
                return "WorkWeek";
            else if (schedulerControl.ActiveViewType == SchedulerViewType.Week)
                return "Week";
            else if (schedulerControl.ActiveViewType == SchedulerViewType.Month)
                return "Month";
            else if (schedulerControl.ActiveViewType == SchedulerViewType.Timeline)
                return "Timeline";
            else if (schedulerControl.ActiveViewType == SchedulerViewType.Gantt)
                return "Gantt";
            else
                return "Day"; //Default option
        }

        /// <summary>
        /// Switches the scheduler to the named view and calls RefreshViewButtons(false) after each
        /// switch. "Carousel", "Gantt" and any unrecognised name leave the view type unchanged. The
        /// scheduler still receives focus in every case.
        /// </summary>
        private void SetActiveView(string ActiveView)
        {
            try
            {
                if (String.IsNullOrEmpty(ActiveView) || (ActiveView == "Day"))
                {
                    schedulerControl.ActiveViewType = SchedulerViewType.Day;
                    RefreshViewButtons(false);
                }
                else if (ActiveView == "WorkWeek")
                {
                    schedulerControl.ActiveViewType = SchedulerViewType.WorkWeek;
                    RefreshViewButtons(false);
                }
                else if (ActiveView == "Week")
                {
                    schedulerControl.ActiveViewType = SchedulerViewType.Week;
                    RefreshViewButtons(false);
                }
                else if (ActiveView == "Month")
                {
                    schedulerControl.ActiveViewType = SchedulerViewType.Month;
                    RefreshViewButtons(false);
                }
                else if (ActiveView == "Timeline")
                {
                    schedulerControl.ActiveViewType = SchedulerViewType.Timeline;
                    RefreshViewButtons(false);
                }
                else if (ActiveView == "Carousel")
                {
                    //Not a Scheduler control view
                }
                schedulerControl.Select();
            }
            catch (Exception ex)
            {
                logger.SetPrompt(true, "");
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, LogType.Critical, EventType.System);
            }
        }

        /// <summary>
        /// Toggles between the appointment group and the carousel grid. Convert.ToBoolean reads
        /// "true"/"false" in any case and treats null as false. Any other text throws
        /// FormatException, which is not caught here and reaches the caller.
        /// </summary>
        private void SetCarouselView(string ShowCarousel)
        {

            if (Convert.ToBoolean(ShowCarousel))
            {
                schedulerControl.Select();
                groupAppointment.Visible = false;
                groupCarousel.Visible = true;
                gridCarousel.Visible = true;

                gridCarousel.Focus();
                // Carousel mode is re-applied to the layout view every time the carousel is shown.
                layoutCard.OptionsView.ViewMode = LayoutViewMode.Carousel;
            }
            else
            {
                groupAppointment.Visible = true;
                gridCarousel.Visible = false;
                groupCarousel.Visible = false;
            }
        }

        private void SetCarouselButton()
        {
            try
            {
                // The button's pressed state mirrors the saved checkEnableCarouselView preference,
                // which defaults to "false".
                barCarouselView.Down = Convert.ToBoolean(xmlappsettings.GetSetting("checkEnableCarouselView", "false"));
            }
            catch (Exception ex)
            {
                logger.SetPrompt(false, "");
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, LogType.Critical, EventType.DatabaseConnection);
            }
        }

        /// <summary>
        /// Enables only the timeline scales whose DisplayName exactly matches an entry in the
        /// comma-separated list. Matching is case-sensitive and entries are not trimmed, so "Day,
        /// Week" enables Day but not Week, because " Week" starts with a space. A null list throws
        /// inside the try and is logged.
        /// </summary>
        private void SetTimeLineScale(string commaTimeLineScales)
        {
            try
            {
                string[] timeLineScales = commaTimeLineScales.Split(',');
                for (int i = 0; i < schedulerControl.TimelineView.Scales.Count; i++)
                {
                    // Every scale is disabled first, so any scale missing from the list ends up
                    // off.
                    schedulerControl.TimelineView.Scales[i].Enabled = false;
                }
                for (int j = 0; j < timeLineScales.Length; j++)
                {
                    for (int k = 0; k < schedulerControl.TimelineView.Scales.Count; k++)
                    {
                        if (timeLineScales[j] == schedulerControl.TimelineView.Scales[k].DisplayName)
                        {
                            schedulerControl.TimelineView.Scales[k].Enabled = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logger.SetPrompt(false, "");
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, LogType.Critical, EventType.System);
            }
        }
        #endregion

        #region NotifyIcon & Reminders

        /// <summary>
        /// Double-clicking the tray icon brings the window back through ResumeWindowState.
        /// </summary>
        private void notifyIcon_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ResumeWindowState();
        }

        private void SetNotifyIcon(Icon iconNotify)
        {
            notifyIcon.Icon = iconNotify;
        }

        /// <summary>
        /// Plays the reminder sound chosen in settings. An empty setting plays nothing. The setting
        /// is matched after trimming and lower-casing against the named system sounds. Anything
        /// else is used as a sound-file path.
        /// </summary>
        private void PlayReminderSound()
        {
            try
            {
                string comboReminderSound = xmlappsettings.GetSetting("comboReminderSound", "");
                if (String.IsNullOrEmpty(comboReminderSound))
                {
                    return;
                }

                switch (comboReminderSound.Trim().ToLower())
                {
                    case ("none"):
                        SystemSounds.Asterisk.Play();
                        break;
                    case ("asterisk"):
                        SystemSounds.Asterisk.Play();
                        break;
                    case ("beep"):
                        SystemSounds.Beep.Play();
                        break;
                    case ("exclamation"):
                        SystemSounds.Exclamation.Play();
                        break;
                    case ("hand"):
                        SystemSounds.Hand.Play();
                        break;
                    case ("question"):
                        SystemSounds.Question.Play();
                        break;
                    default:
                        try
                        {
                            // The default case passes the untrimmed, original-case setting to
                            // SoundPlayer as a file path. Any error while loading or playing the
                            // file is swallowed, so a bad path stays silent.
                            System.Media.SoundPlayer simpleSound = new System.Media.SoundPlayer(comboReminderSound);
                            simpleSound.Play();
                        }
                        catch (Exception)
                        {
                            //suppress
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                logger.SetPrompt(true, "");
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, LogType.Critical, EventType.System);
            }
        }
        #endregion




        #region BarManager Layout Methods

        /// <summary>
        /// Restores the dock manager's layout from the per-user roaming folder. The file name is
        /// CONDENSEDTITLE followed directly by "layout.xml", which is the same path
        /// SaveBarManagerLayout writes. ForceInitialize runs first so the ribbon and dock panels
        /// exist before the XML is applied.
        /// </summary>
        private void RestoreBarManagerLayout()
        {
            try
            {
                ribbonControl1.ForceInitialize();
                dockManager.ForceInitialize();
                dockManager.RestoreLayoutFromXml(Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "\\" + Globals.Gl.Get("APP.APPLICATIONDATAPATH") + "\\" + Globals.Gl.Get("APP.CONDENSEDTITLE") + "layout.xml");
            }
            catch (FileNotFoundException ex)
            {
                //No layout exists yet.
                logger.SetPrompt(false, " ");
                // A missing file is expected before any layout has been saved, so it is logged
                // only as Information.
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, LogType.Information, EventType.System);
            }
            catch (Exception ex)
            {
                logger.SetPrompt(false, "");
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, LogType.Information, EventType.System);
            }
        }


        /// <summary>
        /// After a Yes/No confirmation, loads DefaultLayout.xml into the dock manager. The file is
        /// resolved against the process's current working directory, which is not necessarily the
        /// executable's folder.
        /// </summary>
        private void RestoreDefaultLayout()
        {
            if (XtraMessageBox.Show(this, "Are you sure you would like to restore the default layout? Clicking yes will reset all menu, toolbar, and docking panel objects.", Globals.Gl.Get("APP.TITLE"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }

            try
            {
                dockManager.RestoreLayoutFromXml(System.Environment.CurrentDirectory + "\\DefaultLayout.xml");
            }
            catch (Exception ex)
            {
                logger.SetPrompt(false, "");
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, LogType.Information, EventType.System);
            }
        }


        /// <summary>
        /// Writes the dock manager's layout to ApplicationData\APPLICATIONDATAPATH\CONDENSEDTITLE +
        /// "layout.xml". That resolves to the file RestoreBarManagerLayout reads on the next start.
        /// </summary>
        private void SaveBarManagerLayout()
        {
            try
            {
                var applicationData = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
                var applicationDataPath = Globals.Gl.Get("APP.APPLICATIONDATAPATH");
                var directoryPath = applicationData + "\\" + applicationDataPath + "\\";
                var fileName = Globals.Gl.Get("APP.CONDENSEDTITLE") + "layout.xml";
                // CreateDirectory also creates any missing parent folders. The Exists check just
                // skips the call when the folder is already there.
                if(!Directory.Exists(directoryPath))
                    Directory.CreateDirectory(directoryPath);
                dockManager.SaveLayoutToXml(directoryPath + "\\" + fileName);
            }
            catch (Exception ex)
            {
                logger.SetPrompt(false, "");
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, LogType.Critical, EventType.System);
            }
        }
        #endregion



        #region LookUpEdit Methods

        /// <summary>
        /// Only the editor's second button (index 1) reloads the client data through
        /// RefreshAdapters. Exceptions are not caught here, unlike in the _1 variant below.
        /// </summary>
        private void repositoryItemGridLookUpClient_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Index == 1)
            {
                RefreshAdapters("client", true, true, true);
            }
        }
        private void repositoryItemGridLookUpViewClient_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// Same reload as the handler above, but failures are logged without a prompt instead of
        /// propagating.
        /// </summary>
        private void repositoryItemGridLookUpClient_ButtonClick_1(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Index == 1)
            {
                try
                {
                    RefreshAdapters("client", true, true, true);
                }
                catch (Exception ex)
                {
                    logger.SetPrompt(false, "");
                    logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, LogType.Critical, EventType.System);
                }
            }
        }
        #endregion

        #region Label Filter
        private void SaveLabelsUsingXMLControlPersistence()
        {
            // Persists the label list's current state through xmlcontrolpersistence.
            xmlcontrolpersistence.saveConfiguration(checkedListBoxLabels);
        }

        /// <summary>
        /// On each label check change, the scheduler refreshes its data first and then the label
        /// state is saved.
        /// </summary>
        private void checkedListBoxLabels_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
        {
            try
            {
                schedulerControl.RefreshData();
                SaveLabelsUsingXMLControlPersistence();
            }
            catch (Exception ex)
            {
                logger.SetPrompt(false, "");
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, LogType.Critical);
            }
        }
        #endregion

        #region Drag and Drop: Appointments from Grids
        /// <summary>
        /// Starts a drag once the left button is held and the pointer leaves a drag rectangle
        /// centred on the press point stored in downHitInfo. For example, with a 4×4 drag size and
        /// a press at (100,50), the rectangle covers x 98–101 and y 48–51, so moving to (102,50)
        /// starts the drag.
        /// </summary>
        private void grdTasks_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                GridView view = sender as GridView;
                if (e.Button == MouseButtons.Left && downHitInfo != null)
                {
                    Size dragSize = SystemInformation.DragSize;
                    Rectangle dragRect = new Rectangle(new Point(downHitInfo.HitPoint.X - dragSize.Width / 2, downHitInfo.HitPoint.Y - dragSize.Height / 2), dragSize);

                    if (!dragRect.Contains(new Point(e.X, e.Y)))
                    {
                        // DoDragDrop blocks until the drop completes. The payload is built from
                        // the view's selected rows.
                        view.GridControl.DoDragDrop(GetDragData(view), DragDropEffects.All);
                        // Clearing the hit info allows only one drag per button press, until it is
                        // set again.
                        downHitInfo = null;
                    }
                }

            }
            catch (Exception ex)
            {
                logger.SetPrompt(true, "");
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, LogType.Critical, EventType.System);
            }
        }
        /// <summary>
        /// Builds one new Normal appointment per selected row for dropping onto the scheduler. It
        /// returns null only when GetSelectedRows gives null, and an empty selection yields an
        /// empty collection. If a row throws partway, the appointments built so far are still
        /// returned.
        /// </summary>
        SchedulerDragData GetDragData(GridView view)
        {
            int[] selectedRows = view.GetSelectedRows();
            if (selectedRows == null)
            {
                return null;
            }

            AppointmentBaseCollection apts = new AppointmentBaseCollection();
            try
            {
                int count = selectedRows.Length;
                for (int i = 0; i < count; i++)
                {
                    int selectedRow = selectedRows[i];
                    Appointment apt = schedulerStorage.CreateAppointment(AppointmentType.Normal);
                    // Subject and description are copied only when the cell is not DBNull.
                    // Otherwise the new appointment keeps its default values.
                    if (view.GetRowCellValue(selectedRow, "drag_appointment_subject") != DBNull.Value)
                        apt.Subject = (string)view.GetRowCellValue(selectedRow, "drag_appointment_subject");
                    if (view.GetRowCellValue(selectedRow, "drag_appointment_description") != DBNull.Value)
                        apt.Description = (string)view.GetRowCellValue(selectedRow, "drag_appointment_description");
                    // The duration cell must hold a boxed double of minutes, since unboxing an int
                    // or decimal throws. For example, 90.0 becomes 1 h 30 min.
                    apt.Duration = TimeSpan.FromMinutes((double)view.GetRowCellValue(selectedRow, "drag_appointment_duration"));
                    // The label and status cells must hold boxed ints. A DBNull in either throws
                    // InvalidCastException and stops the loop.
                    apt.LabelId = (int)view.GetRowCellValue(selectedRow, "drag_appointment_label_id");
                    apt.StatusId = (int)view.GetRowCellValue(selectedRow, "drag_appointment_status_id");
                    
                    // Every dragged row gets a new guid, so dragging the same row twice creates
                    // two distinct appointments.
                    apt.CustomFields["appointment_guid"] = Guid.NewGuid();
                    apts.Add(apt);
                }

            }
            catch (Exception ex)
            {
                logger.SetPrompt(true, "");
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, LogType.Critical, EventType.System);
            }
            // The second argument marks the collection's first appointment as the primary one for
            // the drag.
            return new SchedulerDragData(apts, 0);
        }
        #endregion
    }
}
