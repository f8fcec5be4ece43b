/*
 * Runs the main ribbon window's lifecycle and keeps a two-layer appointment cache. The constructor
 * sets up logging, control persistence, designer components and the skin. Load locks the form and
 * hooks a one-shot idle handler that fills the paint-style menu and calls Connect, and Shown
 * restores the saved view settings. When the scheduler shows a range outside _cachedinterval, a
 * 900 ms timer waits for changes to stop, widens the cached range and refreshes adapters.
 * FetchAppointments then copies the rows matching the requested interval from
 * _cachedAppointmentsDataSet into schedulerDataSet, with lockCachedAppointments guarding the cache
 * in both copy directions.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Threading;


using DevExpress.Data;
using System.Diagnostics;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraScheduler;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.Utils;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraCharts;

using Valrovio.VisualFramework;
using DevExpress.Skins;
using Gl = Globals.Gl;
using Valrovio.VisualFramework.Configuration;
using SS = SchedulerStorageNamespace;
using System.Linq;
using Microsoft.Win32;

using DevExpress.XtraGrid;

using DevExpress.XtraLayout;
using System.Drawing.Drawing2D;
using DevExpress.XtraScheduler.Holidays;
using DevExpress.XtraVerticalGrid.Rows;
using System.Net.NetworkInformation;
using DevExpress.XtraReports.UI;
using System.Drawing.Text;

#endregion

namespace Scheduler
{
    public partial class frmMain : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Taken by both ImportSchedulerDatasetToCachedDataset and
        /// ImportCachedDatasetToSchedulersDataset, so a copy in one direction cannot run while the
        /// other is changing the cache table.
        /// </summary>
        private object lockCachedAppointments = new object();
        private object lockSchedulerDatasetAppointments = new object();

        /// <summary>
        /// Maps a skin name to the caption shown in the paint-style menu. Application_Idle adds
        /// items only for installed skins that have a key here, and iPaintStyle_Popup looks up the
        /// active skin's caption through it.
        /// </summary>
        System.Collections.Hashtable skinnames = new System.Collections.Hashtable();

        /// <summary>
        /// Interval that schedulerStorage_FetchAppointments last served. It starts as a zero-length
        /// interval at DateTime.MinValue, which cannot contain a real requested interval, so the
        /// first fetch always runs. ResetFetchInterval puts it back to this state.
        /// </summary>
        private DevExpress.XtraScheduler.TimeInterval lastfetchedinterval = new DevExpress.XtraScheduler.TimeInterval(DateTime.MinValue, DateTime.MinValue);
        /// <summary>
        /// Date range currently held in the cache dataset. It starts as a zero-length interval in
        /// 1970, so the first visible interval is never contained and a load is triggered. It is
        /// changed in place by SetCacheIntervals and replaced by ResetCacheInterval.
        /// </summary>
        TimeInterval _cachedinterval = new DevExpress.XtraScheduler.TimeInterval(new DateTime(1970, 1, 1), new DateTime(1970, 1, 1));
        private DateTime dtLastChecked = new DateTime(1970, 1, 1);

        Dictionary<Control, RibbonPageCategory> m_dictControlToRibbonCategory = new Dictionary<Control, RibbonPageCategory>();

        #region Class Constructor
        /// <summary>
        /// Cache of appointment rows, wider than what the scheduler shows; only read or written
        /// under lockCachedAppointments in this code.
        /// </summary>
        SchedulerDataSet _cachedAppointmentsDataSet = new SchedulerDataSet();
        private SchedulerDataSetTableAdapters.resourceTableAdapter resourcetableadapter = new SchedulerDataSetTableAdapters.resourceTableAdapter();
        private SchedulerDataSetTableAdapters.appointmentTableAdapter appointmenttableadapter = new SchedulerDataSetTableAdapters.appointmentTableAdapter();
        private byte[] m_key = (byte[])Gl.GetObject("APP.CONFIGURATION");
        /// <summary>
        /// Creates the logger first so that both catch blocks below can report.
        /// InitializeBuiltInGroups sits outside any try, so an exception there escapes the
        /// constructor.
        /// </summary>
        public frmMain()
        {
            logger = new Valrovio.Framework.Diagnostics.Logger(System.Reflection.Assembly.GetExecutingAssembly().GetModules()[0].Name, Gl.Get("ERRORLOGGER.SMTPSERVER"), Gl.Get("ERRORLOGGER.REPORTTOEMAIL"), Gl.Get("ERRORLOGGER.REPORTFROMEMAIL"), Valrovio.Framework.Diagnostics.LogType.Error);

            InitializeBuiltInGroups();

            try
            {
                // The settings file lives in the local application data path joined with the
                // application's own folder name, and is named after the condensed title plus
                // ".config".
                xmlcontrolpersistence = new XMLControlPersistence(this, Gl.Get("APP.LOCALAPPLICATIONDATAPATH") + "\\" + Gl.Get("APP.APPLICATIONDATAPATH"), Gl.Get("APP.CONDENSEDTITLE")+".config");
            }
            catch(Exception exApp)
            {
                // A failure here does not stop construction. xmlcontrolpersistence then keeps
                // whatever value it had, and later calls on it, such as in frmMain_Load, end up in
                // that method's catch.
                logger.SetPrompt(true, "");
                logger.Send(exApp.Source + "\n" + exApp.StackTrace + "\n" + exApp.Message, Valrovio.Framework.Diagnostics.LogType.Error);
                this.Cursor = Cursors.Default;
            }
            try
            {
                // Designer controls exist only after InitializeComponent, so every step below
                // depends on it. If it throws, all remaining steps are skipped and only the log
                // entry is made.
                InitializeComponent();
                // Runs right after InitializeComponent so its visibility and flag settings
                // override the designer defaults.
                OnlineEdition();

                // The designer caption is used as a format string, so a {0} placeholder in it
                // receives the application title.
                ribbonControl1.ApplicationCaption = string.Format(ribbonControl1.ApplicationCaption, Gl.Get("APP.TITLE"));

                InitializeCarousel();
                InitializeSearch();
                InitializeDockToContextMenus();
                InitializeXMLSettings();

                //APPLY SAVED SKIN NAME
                if (Scheduler.Properties.Settings.Default.frmmain_theme != null)
                {
                    // A saved theme from the last frmMain_FormClosing wins. Only a null setting
                    // falls back to the fixed default skin name.
                    defaultLookAndFeel1.LookAndFeel.SkinName = Scheduler.Properties.Settings.Default.frmmain_theme;
                }
                else
                {
                    defaultLookAndFeel1.LookAndFeel.SkinName = "Valrovio Style";
                }
            }

            catch(Exception ex)
            {
                logger.SetPrompt(true, "");
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, Valrovio.Framework.Diagnostics.LogType.Error, Valrovio.Framework.Diagnostics.EventType.Exception);
            }
        }
        
        /// <summary>
        /// Registers the running executable under the current user's Run key. The value is written
        /// only when it is missing or holds a different path, so repeated calls do not rewrite it.
        /// It then opens the Windows startup-apps settings page. If the key cannot be opened, the
        /// method returns before opening the page. Every outcome, including exceptions, is reported
        /// only to the console, and nothing propagates to the caller.
        /// </summary>
        private void addAppToStartup()
        {
            try
            {
                // Get the path of the current executable
                string appPath = System.Reflection.Assembly.GetExecutingAssembly().Location;

                // Open the registry key for the current user
                using (RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run", true))
                {
                    if (key == null)
                    {
                        Console.WriteLine("Could not open the registry key.");
                        return;
                    }

                    // Check if the application is already set to run at startup
                    object currentValue = key.GetValue("Scheduflow");
                    // The stored value is compared as a string with the exact assembly location,
                    // so a moved executable gets its entry overwritten.
                    if (currentValue == null || currentValue.ToString() != appPath)
                    {
                        // Set the application to run at startup
                        key.SetValue("Scheduflow", appPath, RegistryValueKind.String);
                        Console.WriteLine("Application set to run at startup.");
                    }
                    else
                    {
                        Console.WriteLine("Application is already set to run at startup.");
                    }
                }

                // Open the startup apps settings page
                OpenStartupFolder();
            }
            catch (UnauthorizedAccessException)
            {
                // Raised when opening the key for writing or setting the value is refused.
                Console.WriteLine("You need to run this application with administrative privileges.");
            }
            catch (Exception ex)
            {
                Console.WriteLine("An error occurred: " + ex.Message);
            }

        }

        /// <summary>
        /// The target is an ms-settings: URI, not a file, so UseShellExecute must be true for the
        /// Windows shell to resolve the protocol. Failures are only written to the console.
        /// </summary>
        private static void OpenStartupFolder()
        {
            try
            {
                Process.Start(new ProcessStartInfo
                {
                    FileName = "ms-settings:startupapps",
                    UseShellExecute = true
                });
            }
            catch (Exception ex)
            {
                Console.WriteLine("An error occurred: " + ex.Message);
            }
        }


        #endregion

        #region Class Events


        private void Appointment_TableNewRow(object sender, DataTableNewRowEventArgs e)
        {
        }

        private void Appointment_RowChanged(object sender, DataRowChangeEventArgs e)
        {
        }

        private void Appointment_RowDeleted(object sender, DataRowChangeEventArgs e)
        {
        }

        /// <summary>
        /// Sets the online feature set: backup, registration wizard and buy-now items are shown,
        /// subscribe is hidden, and internet login and registration are enabled on their managers.
        /// </summary>
        private void OnlineEdition()
        {
            menuBackup.Visibility = BarItemVisibility.Always;
            connectionManager1.EnableInternetLogin = true;
            registrationManager1.EnableInternetRegistration = true;
            barRegistrationWizard.Visibility = BarItemVisibility.Always;
            menuBuyNow.Visibility = BarItemVisibility.Always;
            menuSubscribe.Visibility = BarItemVisibility.Never;
        }

        /// <summary>
        /// The Tag holds the skin name that Application_Idle stored when it created the item. The
        /// caption is only the display name from skinnames.
        /// </summary>
        private void OnPaintStyleClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                defaultLookAndFeel1.LookAndFeel.SetSkinStyle(e.Item.Tag.ToString());
            }
            catch(Exception ex)
            {
                logger.SetPrompt(false, "");
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, Valrovio.Framework.Diagnostics.LogType.Error, Valrovio.Framework.Diagnostics.EventType.Exception);
            }
        }

        /// <summary>
        /// Marks the item whose caption equals the mapped caption of the active skin. If the active
        /// skin has no key in skinnames, the lookup returns null and ToString throws on the first
        /// link, so the error is logged and no check marks change. The cast relies on every link
        /// being a BarCheckItem, as created in Application_Idle.
        /// </summary>
        private void iPaintStyle_Popup(object sender, EventArgs e)
        {
            try
            {
                foreach(BarItemLink link in iPaintStyle.ItemLinks)
                    ((BarCheckItem)link.Item).Checked = link.Item.Caption == skinnames[defaultLookAndFeel1.LookAndFeel.ActiveSkinName].ToString();
            }
            catch(Exception ex)
            {
                logger.SetPrompt(false, "");
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, Valrovio.Framework.Diagnostics.LogType.Error, Valrovio.Framework.Diagnostics.EventType.Exception);
            }
        }

        /// <summary>
        /// Starts with the form and admin menus locked, so nothing is usable before login. The
        /// slower work is deferred to the first Application.Idle, after the window has appeared.
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e)
        {
            try
            {
                LockForm(true);
                EnableAdminMenus(false);
                System.Windows.Forms.Application.Idle += new EventHandler(Application_Idle);
                // The calendar opens on the current date and time.
                schedulerControl.Start = DateTime.Now;

                // Registers the labels list with a pipe-separated default that holds every label
                // name, and the quick-view label with the default "Waiting Room"; the saved values
                // replace these defaults.
                xmlcontrolpersistence.addPersistControl("checkedListBoxLabels", "checkedListBoxLabels", "(None)|Confirmed|Left Message|Cancelled|Rescheduled|Waiting Room|Done|Could Not Reach|Needs Preparation|Must Attend");
                xmlcontrolpersistence.addPersistControl("barQuickViewLabel", "barQuickViewLabel", "Waiting Room");

                InitializeSkinGallery();
                RestoreBarManagerLayout();

                EnableTestMenuTab();
            }
            catch (Exception ex)
            {
                logger.SetPrompt(false, "");
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, Valrovio.Framework.Diagnostics.LogType.Error, Valrovio.Framework.Diagnostics.EventType.Exception);
            }
        }

        private void EnableTestMenuTab()
        {
            if(Debugger.IsAttached)
            {
                TestMenuPage.Visible = true;
            }
            else
            {
                TestMenuPage.Visible = true;
            }
        }

        /// <summary>
        /// Application.Idle fires over and over, so the handler unsubscribes itself first and runs
        /// only once. Removing a new delegate works because delegates for the same target and
        /// method compare equal.
        /// </summary>
        private void Application_Idle(object sender, EventArgs e)
        {
            try
            {
                System.Windows.Forms.Application.Idle -= new EventHandler(Application_Idle);
                PostStatus("Retrieving data from server...", Scheduler.Properties.Resources.gear_run);

                // One check item is created for each installed skin that skinnames knows. Its
                // caption comes from the map and its Tag keeps the real skin name for
                // OnPaintStyleClick.
                foreach (SkinContainer skin in SkinManager.Default.Skins)
                    if (skinnames.Contains(skin.SkinName))
                    {
                        BarCheckItem item = ribbonControl1.Items.CreateCheckItem(skinnames[skin.SkinName].ToString(), false);
                        item.Tag = skin.SkinName;
                        item.ItemClick += new ItemClickEventHandler(OnPaintStyleClick);
                        iPaintStyle.ItemLinks.Add(item);
                    }
            }
            catch (Exception error)
            {
                logger.SetPrompt(false, "");
                logger.Send(error.Source + "\n" + error.StackTrace + "\n" + error.Message, Valrovio.Framework.Diagnostics.LogType.Question, Valrovio.Framework.Diagnostics.EventType.Exception);
                // A failure while building the skin menu returns here, so Connect is not attempted
                // in that case.
                return;
            }

            try
            {
                // Has its own try so a connection failure is logged separately from menu-building
                // errors.
                Connect(false);
            }

            catch (Exception ex)
            {
                logger.SetPrompt(false, "");
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, Valrovio.Framework.Diagnostics.LogType.Error, Valrovio.Framework.Diagnostics.EventType.Exception);
            }
        }

        /// <summary>
        /// Restores the last view state from the XML app settings; the carousel defaults to "false"
        /// and the calendar view to "Day". It ends with the form and the login buttons locked
        /// again, as Load left them.
        /// </summary>
        private void frmMain_Shown(object sender, EventArgs e)
        {
            try
            {
                Activate();
                ribbonControl1.SelectedPage = ribbonFile;
                PostStatus("Retrieving data from server...", Scheduler.Properties.Resources.gear_run);

                SetCarouselView(xmlappsettings.GetSetting("checkEnableCarouselView", "false"));


                RefreshCalendarPreferences();
                RefreshViewButtons(false);
                RefreshAutoRefresh(true);
                RefreshPrefilterPreference();
                SetActiveView(xmlappsettings.GetSetting("ActiveCalendarView", "Day"));

                SetCarouselButton();
                LockForm(true);
                LockLoginButtons(true);
            }
            catch(Exception ex)
            {
                logger.SetPrompt(false, "");
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, Valrovio.Framework.Diagnostics.LogType.Error, Valrovio.Framework.Diagnostics.EventType.Exception);
            }
        }

        /// <summary>
        /// Saves only the skin name. Because the exception is only logged, a failed save never
        /// cancels the closing.
        /// </summary>
        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                //SAVE LAST USED THEME
                Scheduler.Properties.Settings.Default.frmmain_theme = defaultLookAndFeel1.LookAndFeel.SkinName;
                Scheduler.Properties.Settings.Default.Save();

            }
            catch(Exception ex)
            {
                logger.SetPrompt(true, "");
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, Valrovio.Framework.Diagnostics.LogType.Error, Valrovio.Framework.Diagnostics.EventType.Exception);
            }

        }

        /// <summary>
        /// Acts only while logged in and when the window state actually changed. Minimizing stops
        /// auto refresh, and leaving the minimized state restarts it with a data refresh. Example:
        /// Normal to Minimized calls DisableAutoRefresh; Minimized to Maximized then calls
        /// EnableAutoRefreshAndRefreshData; Maximized to Normal only records the new state. While
        /// logged out, LastFormState is not updated, so the next comparison uses the older state.
        /// </summary>
        private void frmMain_Resize(object sender, EventArgs e)
        {
            try
            {
                if (userLoginManager1.IsLoggedIn && WindowState != LastFormState)
                {
                    if (WindowState == FormWindowState.Minimized)
                        DisableAutoRefresh();
                    else if (LastFormState == FormWindowState.Minimized)
                        EnableAutoRefreshAndRefreshData();
                    LastFormState = WindowState;
                }
            }
            catch(Exception ex)
            {
                logger.SetPrompt(false, "");
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, Valrovio.Framework.Diagnostics.LogType.Error, Valrovio.Framework.Diagnostics.EventType.Exception);
            }
        }
        /// <summary>
        /// Persists control settings, the active calendar view, the bar layout and user settings,
        /// closes the SQL connection, then asks the application to exit. Any exception stops the
        /// remaining steps, including Application.Exit, so the application keeps running after the
        /// error is logged.
        /// </summary>
        private void ExitApplication(bool bOverrideMinimize)
        {
            try
            {

                xmlcontrolpersistence.saveConfiguration();

                xmlappsettings.SaveSetting("ActiveCalendarView", GetActiveView());

                bOverrideMinimize = true;
                SaveBarManagerLayout();

                Scheduler.Properties.Settings.Default.Save();
                // The connection may never have been created if login did not happen, hence the
                // null check.
                if (sqlconn != null)
                {
                    sqlconn.Close();
                    sqlconn.Dispose();
                }
                System.Windows.Forms.Application.Exit();
            }
            catch(Exception ex)
            {
                logger.SetPrompt(false, "");
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, Valrovio.Framework.Diagnostics.LogType.Error, Valrovio.Framework.Diagnostics.EventType.Exception);
            }
        }
        #endregion

        #region Class Methods
        /// <summary>
        /// Toggles only the administrator items. LockForm(true) calls this with false, but
        /// unlocking the form never re-enables them.
        /// </summary>
        private void EnableAdminMenus(bool Enable)
        {
            menuChangeAdminPassword.Enabled = Enable;
            barImportData.Enabled = Enable;
            menuBackup.Enabled = Enable;
            barNewResource.Enabled = Enable;
            menuResourcesForm.Enabled = Enable;
            barRefreshResource.Enabled = Enable;
            barLabels.Enabled = Enable;
            barStatuses.Enabled = Enable;
            barManageGroups.Enabled = Enable;
            barManageUsers.Enabled = Enable;
            barRegistrationWizard.Enabled = Enable;
            barAddMobileUser.Enabled = Enable;
        }
        /// <summary>
        /// The parameter is inverted: true disables the connect and refresh buttons.
        /// </summary>
        private void LockConnectionButtons(bool Lock)
        {
            barConnectServer.Enabled = !Lock;
            barRefreshData.Enabled = !Lock;
        }
        private void LockRegistrationButtons(bool Lock)
        {
            menuRegisterTrial.Enabled = !Lock;
        }
        /// <summary>
        /// Records the lock state in _bFormLocked and gives almost every user-facing command, dock
        /// panel and grid the opposite of Lock. Unlocking does not enable admin menus or
        /// barAddResource; those need separate calls.
        /// </summary>
        private void LockForm(bool Lock)
        {
            _bFormLocked = Lock;

            menuView.Enabled = !Lock;
            menuEdit.Enabled = !Lock;
            menuTools.Enabled = !Lock;
            menuHelpMenu.Enabled = !Lock;
            menuCalendar.Enabled = !Lock;
            menuClients.Enabled = !Lock;
            menuReports.Enabled = !Lock;
            menuNewAppointment.Enabled = !Lock;
            menuNewRecurringAppointment.Enabled = !Lock;
            menuPrintPreview.Enabled = !Lock;
            barPrintSchedules.Enabled = !Lock;
            menuLogin.Enabled = !Lock;
            barNewAppointment.Enabled = !Lock;
            barAddClient.Enabled = !Lock;
            // Appointment print preview stays disabled whenever nothing is selected, even when the
            // form is unlocked.
            if (schedulerControl.SelectedAppointments.Count == 0)
            {
                barPrintPreviewAppointment.Enabled = false;
            }
            else
            {
                barPrintPreviewAppointment.Enabled = !Lock;
            }
            barAppointmentTemplate.Enabled = !Lock;
            barAddAppointmentTemplate.Enabled = !Lock;
            menuClientsForm.Enabled = !Lock;
            menuAddClient.Enabled = !Lock;
            menuRefreshClient.Enabled = !Lock;
            barPreferences.Enabled = !Lock;
            barSynchronizeOutlook.Enabled = !Lock;
            barRefreshAllData.Enabled = !Lock;
            barOutlookImport.Enabled = !Lock;
            barCut.Enabled = !Lock;
            barCopy.Enabled = !Lock;
            barPaste.Enabled = !Lock;
            barPageSetup.Enabled = !Lock;
            barPrintPreview.Enabled = !Lock;
            barCalendarPrintPreview.Enabled = !Lock;
            barPrint.Enabled = !Lock;
            barSelectAllAppointments.Enabled = !Lock;
            barViewDaily.Enabled = !Lock;
            barWorkWeekView.Enabled = !Lock;
            barWeekView.Enabled = !Lock;
            barMonthView.Enabled = !Lock;
            barGroupByNone.Enabled = !Lock;
            barGroupByResource.Enabled = !Lock;
            barGroupByCalendar.Enabled = !Lock;
            barRefresh.Enabled = !Lock;
            barRefreshResources.Enabled = !Lock;
            barRefreshClient.Enabled = !Lock;
            barHelp.Enabled = !Lock;
            barEditSearch.Enabled = !Lock;
            barSearchDates.Enabled = !Lock;
            dockClientSearchResults.Enabled = !Lock;
            dockResources.Enabled = !Lock;
            dockCalendar.Enabled = !Lock;
            dockQuickView.Enabled = !Lock;
            dockTemplates.Enabled = !Lock;
            schedulerControl.Enabled = !Lock;
            resourcesCheckedListBox.Enabled = !Lock;
            dateNavigator.Enabled = !Lock;
            barConfigurationWizard.Enabled = !Lock;
            menuSelectAllAppointments.Enabled = !Lock;
            barDeleteSelected.Enabled = !Lock;
            menuCut.Enabled = !Lock;
            menuCopy.Enabled = !Lock;
            menuPaste.Enabled = !Lock;
            menuCalendarNav.Enabled = !Lock;
            menuResourceListNav.Enabled = !Lock;
            barLabelsNavigator.Enabled = !Lock;
            menuSearchNav.Enabled = !Lock;
            barTemplatesNavigator.Enabled = !Lock;
            barQuickViewNavigator.Enabled = !Lock;
            menuRestoreDefaultLayout.Enabled = !Lock;
            barSaveLayout.Enabled = !Lock;
            barLabelSubfilterEnabled.Enabled = !Lock;
            barQuickViewLabel.Enabled = !Lock;
            ribbonGalleryBarItem1.Enabled = !Lock;
            barCarouselView.Enabled = !Lock;
            barTimeline.Enabled = !Lock;
            menuGroupByNone.Enabled = !Lock;
            menuGroupByResource.Enabled = !Lock;
            menuGroupByCalendar.Enabled = !Lock;
            barAppointmentsDistribution.Enabled = !Lock;
            menuAdminLogin.Enabled = !Lock;
            barChangeUserPassword.Enabled = !Lock;
            checkedListBoxLabels.Enabled = !Lock;
            grdTasks.Enabled = !Lock;
            gridAppointmentList.Enabled = !Lock;
            // View buttons are refreshed after the general items so their own enabled state takes
            // precedence over the loop above.
            RefreshViewButtons(false);

            // Locking also turns off admin menus, the resources form and add-resource. Unlocking
            // leaves these unchanged.
            if (Lock == true)
            {
                EnableAdminMenus(false);
                menuResourcesForm.Enabled = false;
                barAddResource.Enabled = false;
            }
        }

        /// <summary>
        /// Marks exactly the currently visible interval as cached, with no extra days around it.
        /// </summary>
        private void SetCacheIntervalsToVisibleInterval()
        {
            TimeInterval visibleInterval = schedulerControl.ActiveView.ViewInfo.VisibleIntervals.Interval;
            SetCacheIntervals(visibleInterval.Start, visibleInterval.End);
        }
        /// <summary>
        /// Changes the existing _cachedinterval object in place rather than replacing it.
        /// </summary>
        private void SetCacheIntervals(DateTime start, DateTime end)
        {
            _cachedinterval.Start = start;            
            _cachedinterval.End = end;            
        }

        /// <summary>
        /// Runs on each scroll or view change. If the cached range already covers the new visible
        /// interval, nothing happens. Otherwise the appointment table is emptied, the control is
        /// redrawn empty, and a one-shot 900 ms timer is started or pushed back. Example: three
        /// clicks on next week 300 ms apart give one load, 900 ms after the third click.
        /// </summary>
        private void schedulerControl_VisibleIntervalChanged(object sender, EventArgs e)
        {
            try
            {
                // Make sure the data is loaded for VisibleInterval.
                AutoResetEvent stopWaitHandle = new AutoResetEvent(false);

                TimeInterval visibleInterval = schedulerControl.ActiveView.ViewInfo.VisibleIntervals.Interval;

                // if the datasource fetches the data from DB, use a different layer to use.
                if (!_cachedinterval.Contains(visibleInterval))
                {
                    InvokeSetCursorToAppStarting();

                    //Clear the previous dataset which was fetched from Database
                    schedulerDataSet.appointment.Clear();
                    //Refresh the scheduler so that, the control show clean.
                    InvokeRefreshSchedulerStorageAppointments();

                    // The flag stays true from timer creation until the callback runs, so further
                    // changes in that window only reset the due time. The period of -1 means the
                    // timer fires once.
                    if (!_bVisibleIntervalChanging)
                    {
                        _bVisibleIntervalChanging = true;
                        visibleIntervalChangingTimer = new System.Threading.Timer(new
                       TimerCallback(VisibleIntervalChangedCore), stopWaitHandle, 900, -1);
                    }
                    else
                        visibleIntervalChangingTimer.Change(900, -1);
                }
            }
            catch(Exception ex)
            {
                logger.SetPrompt(false, "");
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, Valrovio.Framework.Diagnostics.LogType.Error, Valrovio.Framework.Diagnostics.EventType.EventHandler);
                InvokeSetCursorToDefault();
            }
        }
        /// <summary>
        /// System.Threading.Timer callbacks run on a thread-pool thread, so the whole body is
        /// marshalled to the UI thread with Invoke. Clearing the flag first lets the next
        /// visible-interval change create a fresh timer. The cursor is reset in finally, whether or
        /// not loading succeeds.
        /// </summary>
        private void VisibleIntervalChangedCore(object stateInfo)
        {
            Invoke(new MethodInvoker(delegate ()
            {
                try
                {
                    _bVisibleIntervalChanging = false;

                    //Load Appointments into the cache, and fires the FetchAppointment event.
                    LoadAppointmentsToCacheForVisibleInterval(false);                    

                    //Refresh the Scheduler Control.
                    InvokeRefreshSchedulerStorageAppointments();
                }
                catch(Exception ex)
                {
                    logger.SetPrompt(false, "");
                    logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, Valrovio.Framework.Diagnostics.LogType.Error, Valrovio.Framework.Diagnostics.EventType.EventHandler);
                }
                finally
                {
                    InvokeSetCursorToDefault();
                }
            }));
        }

        /// <summary>
        /// Returns at once while a load is already running (_bDataLoading). With forceReload, the
        /// cached interval is emptied first, so the Contains test below always fails and a reload
        /// starts.
        /// </summary>
        private void LoadAppointmentsToCacheForVisibleInterval(bool forceReload)
        {
            try
            {
                TimeInterval visibleInterval = schedulerControl.ActiveView.ViewInfo.VisibleIntervals.Interval;

                if (_bDataLoading) return;

                if (forceReload) ResetCacheInterval();

                // The range is widened by _daysStartCache days before and _daysEndCache days after
                // the visible interval. Example: visible day D to D+7 with 7 and 14 gives a cached
                // range from D-7 to D+21. _cachedinterval is set before the refresh is requested,
                // so from then on later checks treat that range as covered.
                if (!_cachedinterval.Contains(visibleInterval))
                {
                    // Each time when VisibleInverval changes, you can
                    // have the period around VI to the backend SQL through internet.
                    SetCacheIntervals(visibleInterval.Start.AddDays(-_daysStartCache), visibleInterval.End.AddDays(_daysEndCache));
                    RefreshAdapters("appointment", true, false, false);
                }
            }
            catch (Exception ex)
            {
                logger.SetPrompt(false, "");
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, Valrovio.Framework.Diagnostics.LogType.Error, Valrovio.Framework.Diagnostics.EventType.EventHandler);
                InvokeSetCursorToDefault();
            }
        }

        /// <summary>
        /// A zero-length interval at DateTime.MinValue contains no real interval, so the next
        /// FetchAppointments call always refills.
        /// </summary>
        private void ResetFetchInterval()
        {
            lastfetchedinterval = new TimeInterval(DateTime.MinValue, DateTime.MinValue);
        }

        /// <summary>
        /// Same reset for the cache range, forcing the next
        /// LoadAppointmentsToCacheForVisibleInterval to reload.
        /// </summary>
        private void ResetCacheInterval()
        {
            _cachedinterval = new TimeInterval(DateTime.MinValue, DateTime.MinValue);
        }

        /// <summary>
        /// The storage asks for appointments for an interval. A request already covered by the last
        /// one is skipped. Otherwise a clone of the interval is recorded, schedulerDataSet is
        /// refilled from the cache for it, and ForceReloadAppointments makes the storage read the
        /// refilled table.
        /// </summary>
        private void schedulerStorage_FetchAppointments(object sender, FetchAppointmentsEventArgs e)
        {
            if (this.lastfetchedinterval.Contains(e.Interval))
                return;

            this.lastfetchedinterval = e.Interval.Clone();

            ImportCachedDatasetToSchedulersDataset(e.Interval);

            e.ForceReloadAppointments = true;
        }

        private void PrintAppointmentDataTable(SchedulerDataSet dataset)
        {
            foreach (SchedulerDataSet.appointmentRow ap in dataset.appointment.Rows)
            {
                try
                {
                    if (ap.RowState == DataRowState.Deleted)
                    {


                    }
                }
                catch (Exception)
                {

                }
            }
        }

        /// <summary>
        /// A deleted row throws when its current values are read, so the id is taken from the
        /// Original version. The result is empty when nothing was deleted, and it must be built
        /// before AcceptChanges, which drops deleted rows from the table.
        /// </summary>
        private List<int> GetDeletedAppointmentsFromSchedulerDataSet()
        {
            List<int> deleted_appointments = new List<int>();

            foreach (SchedulerDataSet.appointmentRow ap in schedulerDataSet.appointment.Rows)
            {                

                if (ap.RowState == DataRowState.Deleted)
                {

                    deleted_appointments.Add((int)ap["appointment_id", DataRowVersion.Original]);
                }
            }
            return deleted_appointments;
        }
        /// <summary>
        /// Copies the scheduler's edits back into the cache under lockCachedAppointments. Cache
        /// rows for deleted ids are removed first, and ids not in the cache are ignored. Then each
        /// scheduler row is added, or replaces the cached row with the same id by remove and
        /// ImportRow, so the cache carries the latest values and row state.
        /// </summary>
        private void ImportSchedulerDatasetToCachedDataset(List<int> deletedappointments)
        {
            Stopwatch CachedStopWatch = Stopwatch.StartNew();
            try
            {
                int row_count = 0;
                lock (lockCachedAppointments)
                {
                    foreach (int deletedAppointmentId in deletedappointments)
                    {
                        SchedulerDataSet.appointmentRow foundapp = (_cachedAppointmentsDataSet.appointment.FindByappointment_id(deletedAppointmentId));
                        if (foundapp != null)
                            _cachedAppointmentsDataSet.appointment.RemoveappointmentRow(foundapp);
                    }
                    foreach (SchedulerDataSet.appointmentRow schedapp in schedulerDataSet.appointment.Rows)
                    {
                        try
                        {
                            // For a row still marked deleted in schedulerDataSet, reading
                            // appointment_id throws and the empty catch skips it; those rows were
                            // already handled through the deleted id list.
                            SchedulerDataSet.appointmentRow foundapp = _cachedAppointmentsDataSet.appointment.FindByappointment_id(schedapp.appointment_id);

                            if (foundapp == null)
                                _cachedAppointmentsDataSet.appointment.ImportRow(schedapp);
                            else
                            {
                                _cachedAppointmentsDataSet.appointment.RemoveappointmentRow(foundapp);
                                _cachedAppointmentsDataSet.appointment.ImportRow(schedapp);
                            }

                            row_count++;
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                var CachedElapsedMs = CachedStopWatch.ElapsedMilliseconds;
            }
            catch (Exception ex)
            {
                logger.SetPrompt(false, "");
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, Valrovio.Framework.Diagnostics.LogType.Error, Valrovio.Framework.Diagnostics.EventType.EventHandler);
            }
        }

        /// <summary>
        /// Rebuilds schedulerDataSet's appointment table from the cache for one fetch interval. The
        /// table is cleared first, so only rows copied in this pass remain. The filter below
        /// decides which rows are copied.
        /// </summary>
        private void ImportCachedDatasetToSchedulersDataset(TimeInterval fetchTimeInterval)
        {
            Stopwatch SchedulerImportStopWatch = Stopwatch.StartNew();

            PrintAppointmentDataTable(_cachedAppointmentsDataSet);

            try
            {
                schedulerDataSet.appointment.Clear();

                int row_count = 0;
                lock (lockCachedAppointments)
                {
                    foreach (SchedulerDataSet.appointmentRow a in _cachedAppointmentsDataSet.appointment.Rows)
                    {
                        //only import to scheduler appointment objects that have a start end date between in our fetch interval...
                        if (
                                (a.appointment_type == (int)SchedulerStorageNamespace.AppointmentType.Hustler) || 
                                (a.appointment_type == (int)SchedulerStorageNamespace.AppointmentType.AvailIndicator) ||
                                (a.appointment_type == (int)SchedulerStorageNamespace.AppointmentType.Note) ||
                                ((a.appointment_type == (int)SchedulerStorageNamespace.AppointmentType.Normal) && (a.appointment_endtime >= fetchTimeInterval.Start) && (a.appointment_starttime <= fetchTimeInterval.End))
                            )
                        {
                            // A row that ImportRow rejects is skipped silently and still counted.
                            try
                            {
                                schedulerDataSet.appointment.ImportRow(a);
                            }
                            catch (Exception)
                            {
                            }
                            row_count++;
                        }
                    }
                }
                var SchedulerImportElapsedMs = SchedulerImportStopWatch.ElapsedMilliseconds;
            }
            catch (Exception ex)
            {
                logger.SetPrompt(false, "");
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, Valrovio.Framework.Diagnostics.LogType.Error, Valrovio.Framework.Diagnostics.EventType.EventHandler);
            }
        }

        /// <summary>
        /// BackgroundWorker raises this on the thread that started it, normally the UI thread. It
        /// refreshes the storage only when _bRefreshSchedulerStorageAppointments is set, and always
        /// ends the loading state.
        /// </summary>
        private void backgroundRefreshAdapters_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (_bRefreshSchedulerStorageAppointments)
            {
                InvokeRefreshSchedulerStorageAppointments();
            }

            ProcessPostRefresh();
        }

        /// <summary>
        /// Clearing _bDataLoading here is what lets LoadAppointmentsToCacheForVisibleInterval start
        /// another load.
        /// </summary>
        private void ProcessPostRefresh()
        {
            _bDataLoading = false;
            InvokeSetCursorToDefault();
        }

        /// <summary>
        /// Runs on a thread-pool thread. The adapter name comes from the RunWorkerAsync argument,
        /// while the force and refresh flags are read from fields when the work starts.
        /// </summary>
        private void backgroundRefreshAdapters_DoWork(object sender, DoWorkEventArgs e)
        {
            CheckUpdatesAndProcess((string)e.Argument, _bForceRefresh, _bRefreshSchedulerStorageAppointments);
        }

        /// <summary>
        /// RunWorkerAsync throws InvalidOperationException if the worker is still busy with an
        /// earlier run.
        /// </summary>
        private void CheckUpdatesAndProcessAsync(string AdapterName)
        {
            backgroundRefreshAdapters.RunWorkerAsync(AdapterName);
        }



        #endregion
    }
}
