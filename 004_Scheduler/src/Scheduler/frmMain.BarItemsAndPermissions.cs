/*
 * Handles the main scheduler form's ribbon and bar commands, its view buttons and its carousel,
 * and decides what the logged-in user is allowed to do. Most command handlers turn auto-refresh
 * off, open a modal dialog, then reload the affected data and turn auto-refresh back on.
 * Connection and SQL exceptions go to ReestablishConnection, and other exceptions are logged.
 * Permissions are resolved in a fixed order: the admin flag first, then the built-in group table
 * filled by InitializeBuiltInGroups, then the two DataTables that RefreshUserPrivileges loads.
 * That makes InitializeBuiltInGroups, and then the Gl user and group values set at login,
 * prerequisites for every permission check.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraScheduler;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.Layout.Events;
using System.Drawing;
using DevExpress.XtraGrid.Views.Card;
using DevExpress.XtraBars.Ribbon;
// Scheduleflow Class Library
using Globals;
using Scheduler.Properties;
using DevExpress.XtraCharts;
using System.Collections.Generic;
using System.Data;
using Valrovio.Framework.Database;
using Valrovio.Framework.Diagnostics;
using Valrovio.Framework.Encryption;
using Valrovio.VisualFramework;
using Valrovio.VisualFramework.Components;

namespace Scheduler
{
    public partial class frmMain 
    {
        #region Private methods

        // Calls the Data Configuration Wizard
        private void barConfigurationWizard_ItemClick(object sender, ItemClickEventArgs e)
        {
            // EnableAutoRefresh runs only when the dialog and the refresh finish without throwing.
            // None of the catch blocks below call it, so an exception leaves auto-refresh in
            // whatever state DisableAutoRefresh set.
            try
            {
                // Auto-refresh is paused for as long as the modal wizard is open. It resumes only
                // after the resource data has been reloaded by RefreshAdapters.
                DisableAutoRefresh();

                // Instantiate and show an object of frmDataConfigWizard
                frmDataConfigurationWizard frmDataConfigWizard = new frmDataConfigurationWizard();
                // ShowDialog blocks until the wizard closes, so the refresh below sees whatever
                // the wizard changed.
                frmDataConfigWizard.ShowDialog(this);

                // Refresh
                RefreshAdapters("resource", true, true, true);

                EnableAutoRefresh();
            }
            catch (Valrovio.VisualFramework.Components.FailedConnectionException FCEx)
            {
                // Framework connection failures and SqlExceptions are both sent to
                // ReestablishConnection instead of being logged. The same three-way catch appears
                // in the other dialog handlers in this file.
                ReestablishConnection(FCEx);
            }
            catch (System.Data.SqlClient.SqlException sqlEx)
            {
                ReestablishConnection(sqlEx);
            }
            catch (Exception ex)
            {
                // Anything else is posted to the web and event log and swallowed, so the click
                // handler returns normally.
                Logger.PostToWebAndEventLog(EventLogEntryType.Error, ex);
            }
        }

        /// <summary>
        /// Runs when the quick view label editor's value changes.
        /// </summary>
        private void barQuickViewLabel_EditValueChanged(object sender, EventArgs e)
        {
        }

        // Save Subfilter Enabled on click
        private void barLabelSubfilterEnabled_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            // The checked state is persisted as the string "True" or "False", produced by
            // bool.ToString.
            xmlappsettings.SaveSetting("barLabelSubfilterEnabled", barLabelSubfilterEnabled.Checked.ToString());

            // The quick view label editor can only be used while the subfilter option is checked.
            barQuickViewLabel.Enabled = barLabelSubfilterEnabled.Checked;
        }

        /// <summary>
        /// Runs when the carousel view item is clicked. Its down-state change is handled in
        /// barCarouselView_DownChanged.
        /// </summary>
        private void barCarouselView_ItemClick(object sender, ItemClickEventArgs e)
        {
        }

        // Login Button Click
        private void barLogin_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Same login path as the contextLogin_Click menu handler.
            Login();
        }

        // Refresh The View Buttons on the Date Navigator
        private void RefreshViewButtons(bool bEnableAll)
        {
            // While the form is locked, the buttons are left in whatever state they already have.
            if (_bFormLocked)
                return;

            // If bEnableAll is true, all five view buttons are enabled. Otherwise only the button
            // for the active view is disabled, so the user cannot re-select the view already
            // shown. For example, in Month view only barMonthView goes grey. If the active view is
            // none of the five types tested, no button changes.
            try
            {
                // Enable all the buttons
                if (bEnableAll)
                {
                    // All five buttons are enabled together, whatever the active view is.
                    barViewDaily.Enabled = true;
                    barWeekView.Enabled = true;
                    barMonthView.Enabled = true;
                    barWorkWeekView.Enabled = true;
                    barTimeline.Enabled = true;
                }

                // Day View
                else if (schedulerControl.ActiveView.Type == SchedulerViewType.Day)
                {
                    // In each branch, the button matching the current view is disabled and the
                    // other four are enabled.
                    barViewDaily.Enabled = false;
                    barWeekView.Enabled = true;
                    barMonthView.Enabled = true;
                    barWorkWeekView.Enabled = true;
                    barTimeline.Enabled = true;
                }

                // Work Week View
                else if (schedulerControl.ActiveView.Type == SchedulerViewType.WorkWeek)
                {
                    barWorkWeekView.Enabled = false;
                    barWeekView.Enabled = true;
                    barMonthView.Enabled = true;
                    barViewDaily.Enabled = true;
                    barTimeline.Enabled = true;
                }

                // Week View
                else if (schedulerControl.ActiveView.Type == SchedulerViewType.Week)
                {
                    barWeekView.Enabled = false;
                    barViewDaily.Enabled = true;
                    barMonthView.Enabled = true;
                    barWorkWeekView.Enabled = true;
                    barTimeline.Enabled = true;
                }

                // Month View
                else if (schedulerControl.ActiveView.Type == SchedulerViewType.Month)
                {
                    barMonthView.Enabled = false;
                    barWeekView.Enabled = true;
                    barViewDaily.Enabled = true;
                    barWorkWeekView.Enabled = true;
                    barTimeline.Enabled = true;
                }

                // Timeline View
                else if (schedulerControl.ActiveView.Type == SchedulerViewType.Timeline)
                {
                    barTimeline.Enabled = false;
                    barMonthView.Enabled = true;
                    barWeekView.Enabled = true;
                    barViewDaily.Enabled = true;
                    barWorkWeekView.Enabled = true;
                }
            }
            catch (Exception e)
            {
                // Passes true to SetPrompt, whereas the carousel handler below passes false. The
                // message joins source, stack trace and message with newlines.
                logger.SetPrompt(true, "");
                logger.Send(e.Source + "\n" + e.StackTrace + "\n" + e.Message, LogType.Fatal, EventType.subRoutine);
            }

        }

        // Clears login credentials
        private void clearLoginCredentials()
        {
            // Instantiate an object of type Gl
            Gl objGL = Gl.GetConfiguration();

            // Both Account Name and Password are set to Empty
            objGL.AccountName = "";
            // Both fields are cleared on the object returned by Gl.GetConfiguration.
            objGL.Password = "";
        }

        // Initialize the ribbon gallery event 
        private void ribbonGalleryBarItem1_GalleryInitDropDownGallery(object sender, DevExpress.XtraBars.Ribbon.InplaceGalleryEventArgs e)
        { }

        // Implement the code to Format the Popup filter Gallery in the Advanced Reporting Group
        private void ribbonGalleryBarItem1_Gallery_InitDropDownGallery(object sender, DevExpress.XtraBars.Ribbon.InplaceGalleryEventArgs e)
        {
            ((StandaloneGallery)e.PopupGallery).CreateFrom(ribbonGalleryBarItem1.Gallery);
            // CreateFrom fills the popup with the groups and items of the ribbon gallery. The
            // settings that follow then override its layout for the dropdown only.
            e.PopupGallery.FixedHoverImageSize = false;
            e.PopupGallery.ShowItemText = true;
            e.PopupGallery.ShowGroupCaption = true;
            // A single column with the image above the text gives one item per row, with the
            // caption and description left-aligned.
            e.PopupGallery.ColumnCount = 1;

            // The image sits above the item's text.
            e.PopupGallery.ItemImageLocation = Locations.Top;

            // Caption and description text are both aligned to the near edge.
            e.PopupGallery.Appearance.ItemCaption.TextOptions.HAlignment = HorzAlignment.Near;
            // The description uses the same alignment as the caption.
            e.PopupGallery.Appearance.ItemDescription.TextOptions.HAlignment = HorzAlignment.Near;

            // Set the Tag as Description for each item
            foreach (GalleryItemGroup group in e.PopupGallery.Groups)
            {
                // Every item in every group of the popup is visited.
                foreach (GalleryItem item in group.Items)
                {
                    // The item's Tag becomes its visible description. A null Tag gives an empty
                    // string from Convert.ToString.
                    item.Description = Convert.ToString(item.Tag);
                }
            }
        }

        /// <summary>
        /// Runs when the gallery asks for custom drawing of an item's text.
        /// </summary>
        private void ribbonGalleryBarItem1_Gallery_CustomDrawItemText(object sender, GalleryItemCustomDrawEventArgs e)
        { }

        // Gallery item click event
        private void ribbonGalleryBarItem1_GalleryItemClick(object sender, GalleryItemClickEventArgs e)
        {
            // Reports are chosen by matching the exact caption text, so a renamed gallery item
            // opens nothing. Each match opens a modal frmScheduleReport with a different key
            // string.
            if (e.Item.Caption == "Detail List")
            {
                // The "Detail List" caption opens the report with the key "AppointmentDetails".
                frmScheduleReport frmScheduleReport = new frmScheduleReport("AppointmentDetails");
                frmScheduleReport.ShowDialog(this);
            }
            else if (e.Item.Caption == "Detail By Resource")
            {
                // The "Detail By Resource" caption passes "ResourcesDetail".
                frmScheduleReport frmScheduleReport = new frmScheduleReport("ResourcesDetail");
                frmScheduleReport.ShowDialog(this);
            }
            else if (e.Item.Caption == "Detail By Client")
            {
                // The "Detail By Client" caption passes "ClientsDetail".
                frmScheduleReport frmScheduleReport = new frmScheduleReport("ClientsDetail");
                frmScheduleReport.ShowDialog(this);
            }
            else if (e.Item.Caption == "Summary List")
            {
                // The summary entries pass a grouping key instead of a report name. "Summary List"
                // passes "None", while the resource and client summaries pass "Resource" and
                // "Client".
                frmScheduleReport frmScheduleReport = new frmScheduleReport("None");
                frmScheduleReport.ShowDialog(this);
            }
            else if (e.Item.Caption == "Summary By Resource")
            {
                // The "Summary By Resource" caption passes "Resource".
                frmScheduleReport frmScheduleReport = new frmScheduleReport("Resource");
                frmScheduleReport.ShowDialog(this);
            }
            else if (e.Item.Caption == "Summary By Client")
            {
                // The "Summary By Client" caption passes "Client".
                frmScheduleReport frmScheduleReport = new frmScheduleReport("Client");
                frmScheduleReport.ShowDialog(this);
            }
        }

        // Appointments Distribution Button Click
        private void barAppointmentsDistribution_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The chart form is opened modeless with Show(this), so this handler returns at once
            // and auto-refresh is not paused. The chart receives the configuration object and this
            // form.
            try
            {
                // Instantiate an object of type AppointmentsDistributionChart
                AppointmentsDistributionChart frmChartTest = new AppointmentsDistributionChart(Gl.GetConfiguration(), this);

                //Display the Appointment Distribution Form
                frmChartTest.Show(this);
            }
            catch (Valrovio.VisualFramework.Components.FailedConnectionException FCEx)
            {
                ReestablishConnection(FCEx);
            }
            catch (System.Data.SqlClient.SqlException sqlEx)
            {
                ReestablishConnection(sqlEx);
            }
            catch (Exception ex)
            {
                Logger.PostToWebAndEventLog(EventLogEntryType.Error, ex);
            }
        }

        // Event Fired On Carousel View Down Changed 
        private void barCarouselView_DownChanged(object sender, ItemClickEventArgs e)
        {
            // When the button is released, the scheduler jumps to the appointment on the
            // carousel's focused card before the carousel mode is changed.
            try
            {
                // Refocus the cursor on current appointment - when on timeline view - carousel is hidden
                // when changing to other view, only way to refocus on current date 
                if (barCarouselView.Down != true)
                {
                    // Start, End and the carousel's unique identifier are read from the focused
                    // card. If no card is focused, the values are null, and Convert.ToDateTime
                    // turns null into DateTime.MinValue.
                    DateTime dtStart = Convert.ToDateTime(layoutCard.GetFocusedRowCellValue("Start"));
                    DateTime dtEnd = Convert.ToDateTime(layoutCard.GetFocusedRowCellValue("End"));
                    string appID = Convert.ToString(layoutCard.GetFocusedRowCellValue("UniqueIdentifierCarousel"));
                    // The final argument is true in this call.
                    GotoAppointment(appID, new TimeInterval(dtStart, dtEnd), true);
                }

                // The new down state is passed on as the string "True" or "False".
                SetCarouselView(barCarouselView.Down.ToString());
            }

            catch (Exception ex)
            {
                // Unlike RefreshViewButtons, this passes false to SetPrompt.
                logger.SetPrompt(false, "");
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, LogType.Fatal, EventType.subRoutine);
            }
        }

        ///////////////////////////////////////////////////////////////////////////////////////////////////
        // grid carousel events
        ///////////////////////////////////////////////////////////////////////////////////////////////////

        // Visible Change Event for the Carousel
        private void gridCarousel_VisibleChanged(object sender, EventArgs e)
        {
            // Each time the carousel is shown or hidden, the scheduler is re-focused on the
            // current appointment.
            FocusOnCurrentAppointment();
        }

        // Mouse Hover event for the carousel control
        private void gridCarousel_MouseHover(object sender, EventArgs e)
        {
            // Hovering gives the carousel input focus, so it receives keyboard and mouse-wheel
            // input without a click.
            gridCarousel.Focus();
        }

        // Stops the refresh inhibitor timer
        private void timerRefreshInhibitor_Tick(object sender, EventArgs e)
        {
            // The timer stops itself on its first tick, so each Start gives exactly one interval.
            timerRefreshInhibitor.Stop();
        }

        // Add Appointment Template Button Click
        private void barAddAppointmentTemplate_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The dialog is opened with true, as barNewResource opens frmResources.
            try
            {
                // Auto-refresh is paused while the modal templates dialog is open.
                DisableAutoRefresh();

                // Instantiate and show an object of frmAppointmentTemplates
                frmAppointmentTemplates frmAppTemplates = new frmAppointmentTemplates(true);
                // The templates dialog is modal, so the lines below wait until it closes.
                frmAppTemplates.ShowDialog(this);

                // In this handler auto-refresh is re-enabled before the data reload, the reverse
                // of the wizard and new resource handlers.
                EnableAutoRefresh();

                // Refresh
                RefreshAdapters("dragdropappointments", true, true, true);
            }
            catch (Valrovio.VisualFramework.Components.FailedConnectionException FCEx)
            {
                // Connection failures follow the same path as in the other dialog handlers.
                ReestablishConnection(FCEx);
            }
            catch (System.Data.SqlClient.SqlException sqlEx)
            {
                ReestablishConnection(sqlEx);
            }
            catch (Exception ex)
            {
                // Other exceptions are logged and the handler returns normally.
                Logger.PostToWebAndEventLog(EventLogEntryType.Error, ex);
            }
        }

        // Show Clients Form dialog with default permission
        private void ShowClientsForm(bool addRecord)
        {
            // frmClients is a form field that is created only on first use and reused afterwards.
            // The permissions given to the constructor only matter for that first instance.
            if (frmClients == null)
                frmClients = new frmClients(addRecord, CheckUserSystemPrivileges("systempermission_createclients"), CheckUserSystemPrivileges("systempermission_editclients"), CheckUserSystemPrivileges("systempermission_deleteclients"), CheckUserSystemPrivileges("systempermission_viewclients"));

            // Every call re-evaluates the add flag and the four client permissions. A reused form
            // therefore reflects the current user's group, for example after logging in as a
            // different user.
            frmClients.IsAddRecord = addRecord;
            frmClients.Create = CheckUserSystemPrivileges("systempermission_createclients");
            frmClients.Edit = CheckUserSystemPrivileges("systempermission_editclients");
            frmClients.Delete = CheckUserSystemPrivileges("systempermission_deleteclients");
            frmClients.View = CheckUserSystemPrivileges("systempermission_viewclients");

            // The dialog receives the create, edit, delete and view flags set just above.
            frmClients.ShowDialogWithPermission(this);
        }

        // Menu Item Add Client
        private void menuAddClient_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // Auto-refresh is paused while the clients dialog is open.
                DisableAutoRefresh();

                // true opens the clients form in add-record mode.
                ShowClientsForm(true);

                // The client data is reloaded after the dialog closes, so a newly added client
                // shows up in the search.
                RefreshClientsData();

                // Auto-refresh resumes after the client data has been reloaded.
                EnableAutoRefresh();
            }
            catch (Valrovio.VisualFramework.Components.FailedConnectionException FCEx)
            {
                ReestablishConnection(FCEx);
            }
            catch (System.Data.SqlClient.SqlException sqlEx)
            {
                ReestablishConnection(sqlEx);
            }
            catch (Exception ex)
            {
                Logger.PostToWebAndEventLog(EventLogEntryType.Error, ex);
            }
        }

        // Clicking the Ribbon Button on New Resource
        private void barNewResource_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Exceptions are handled with the same three-way catch as the other dialog handlers.
            try
            {
                // Auto-refresh is paused while the new-resource dialog is open.
                DisableAutoRefresh();

                // Instantiate an object of type frmResources
                frmResources frmResources = new frmResources(true);

                // Show a form without initializing the resource data
                frmResources.ShowDialogWithoutInitializeData(this);

                // Refresh
                RefreshAdapters("resource", true, true, true);

                // Unlike frmClients, a new frmResources is built on every click, and auto-refresh
                // resumes only after the resources are reloaded.
                EnableAutoRefresh();
            }
            catch (Valrovio.VisualFramework.Components.FailedConnectionException FCEx)
            {
                ReestablishConnection(FCEx);
            }
            catch (System.Data.SqlClient.SqlException sqlEx)
            {
                ReestablishConnection(sqlEx);
            }
            catch (Exception ex)
            {
                Logger.PostToWebAndEventLog(EventLogEntryType.Error, ex);
            }
        }

        // Event fired on focused row change - used to clear the search - when hit (*) from search results
        private void repositoryItemGridLookUpEditSearchView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // When focus lands on the auto-filter row, every column filter of the sending grid
            // view is cleared. The sender is assumed to be a GridView.
            if (e.FocusedRowHandle == GridControl.AutoFilterRowHandle)
            {
                (sender as GridView).ClearColumnsFilter();
            }
        }

        // Event fired on popup show of gridlookup control
        private void repositoryItemGridLookUpSearch_Popup(object sender, EventArgs e)
        {
            // Each time the lookup popup opens, focus is placed on the auto-filter row.
            this.repositoryItemGridLookUpEditSearchView.FocusedRowHandle = GridControl.AutoFilterRowHandle;
        }

        // Event fired - restore search results message in dock panel
        private void repositoryItemGridLookUpSearch_ButtonPressed(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Index 1 resets the search text and the dock panel title. Index 2 reloads client
            // data. Any other button, including index 0, does nothing here.
            if (e.Button.Index == 1)
            {
                dockClientSearchResults.Text = "Search Results";

                // A null edit value clears the search text.
                barEditSearch.EditValue = null;
            }
            else if (e.Button.Index == 2)
            {
                // The client data is reloaded.
                RefreshClientsData();
            }
        }

        // Handler - to set pin image on CARD control
        private void layoutCard_CustomCardCaptionImage(object sender, LayoutViewCardCaptionImageEventArgs e)
        {
            // Every card caption gets the same pin image, whatever row it shows.
            e.Image = Resources.pin_blue;
        }

        // Restore docking panel on click
        private void barTemplatesNavigator_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Show brings back the templates dock panel if it has been closed or hidden.
            dockTemplates.Show();
        }

        // Restore docking panel on click
        private void barLabelsNavigator_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Show brings back the labels dock panel.
            dockLabel.Show();
        }

        // Restore docking panel on click
        private void barQuickViewNavigator_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Show brings back the quick view dock panel.
            dockQuickView.Show();
        }

        // Layout save - triggered event
        private void barSaveLayout_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The bar manager layout is saved.
            SaveBarManagerLayout();
        }

        // fires when user hits (*) in client quick search - resets the search field1
        private void barEditSearch_ItemPress(object sender, ItemClickEventArgs e)
        {
            // Setting EditValue to null empties the quick search box.
            barEditSearch.EditValue = null;
        }

        // Gets all the permissions and privileges to which the current user will have to adhere
        private void RefreshUserPrivileges()
        {
            // Both queries filter on Gl.UserID, so it must be set first, as
            // ProcessNewUserLoginWorkFlow does. The resource query returns one row per resource
            // permission of the user's group. The system query is read only at row 0 by
            // CheckUserSystemPrivileges.
            try
            {
                // Gets resource permissions of the current logged in user
                dtResourcePermissions = DatabaseLookup.DLookupDataTable
                    ("resourcepermission_resource_id, resourcepermission_allowview,resourcepermission_allowedit, resourcepermission_allowdelete, resourcepermission_allowcreate, resourcepermission_allowconflicts, resourcepermission_allowdrag, resourcepermission_allowdragbetweenresources, resourcepermission_allowresize, resourcepermission_allowcopy, resourcepermission_allowinplaceditor",
                                "[group] INNER JOIN resourcepermission ON [group].group_group_id = resourcepermission.resourcepermission_group_id INNER JOIN [user] ON [group].group_group_id = [user].user_group_id",
                                "user_user_id = " + Convert.ToString(Gl.UserID), Gl.ConnectionString);

                // Gets system permissions of the current logged in user
                dtSystemPermissions = DatabaseLookup.DLookupDataTable
                    ("systempermission_viewclients, systempermission.systempermission_createclients, systempermission.systempermission_editclients, systempermission.systempermission_deleteclients",
                                                      "[group] INNER JOIN [user] ON [group].group_group_id = [user].user_group_id INNER JOIN systempermission ON [group].group_group_id = systempermission.systempermission_group_id",
                                                      "user_user_id = " + Convert.ToString(Gl.UserID), Gl.ConnectionString);
            }
            catch (Exception ex)
            {
                // On failure the permission tables are emptied, so no rights are granted from them.
                dtResourcePermissions = new DataTable();
                // An empty DataTable has no rows and no columns. System checks then return false
                // through the row-count test, and resource checks return false because Select
                // finds nothing or the column lookup throws.
                dtSystemPermissions = new DataTable();
                Logger.PostToWebAndEventLog(EventLogEntryType.Error, ex);
            }
        }

        // Check to see if the permission exits for the current logged in user
        public static bool CheckUserSystemPrivileges(string databasepermissioncolumn)
        {
            // The answer is resolved in order: the admin flag, then the built-in group dictionary,
            // then the first row of dtSystemPermissions.
            try
            {
                // Always return true if user is administrator.
                if (Gl.IsAdminLoggedIn)
                    return true;

                // For a built-in group, the dictionary indexer throws KeyNotFoundException when
                // the name is not one of its ten keys. That exception is caught below, and the
                // method returns false.
                if (dictBuiltinGroupPrivileges.ContainsKey(Gl.GroupID))
                    return dictBuiltinGroupPrivileges[Gl.GroupID][databasepermissioncolumn];

                // A group with no systempermission row gets false for every system permission.
                if (dtSystemPermissions.Rows.Count == 0)
                {
                    return false;
                }

                // Only the first row is read, so if several rows match, the rest are ignored.
                DataRow dr = dtSystemPermissions.Rows[0];

                if (dr != null)
                {
                    // A NULL column value counts as false. A column name the table lacks throws,
                    // is caught and logged, and also ends in false.
                    if (dr[databasepermissioncolumn] == DBNull.Value)
                        return false;
                    else
                        return Convert.ToBoolean(dr[databasepermissioncolumn]);
                }
            }
            catch (Exception ex)
            {
                Logger.PostToWebAndEventLog(EventLogEntryType.Error, ex);
            }

            // This is reached after an exception, a null row, or a path that returns nothing
            // above. Every such case denies the permission.
            return false;
        }

        // Initializes the group permissions if the current user is a built-in group member
        public void InitializeBuiltInGroups()
        {
            // Dictionary.Add throws on a duplicate key, so calling this a second time fails at the
            // first Add. The exception is logged and the entries from the first call stay in
            // place. If this never runs, built-in group members fall through to the database
            // tables.
            try
            {
                // Administrators group.
                dictBuiltinGroupPrivileges.Add(1000, new Dictionary<string, bool>());
                // Each of the seven groups gets the same ten keys: six resource permissions and
                // four client permissions. In this group every key is true.
                dictBuiltinGroupPrivileges[1000].Add("resourcepermission_allowview", true);
                dictBuiltinGroupPrivileges[1000].Add("resourcepermission_allowedit", true);
                dictBuiltinGroupPrivileges[1000].Add("resourcepermission_allowdelete", true);
                dictBuiltinGroupPrivileges[1000].Add("resourcepermission_allowcreate", true);
                dictBuiltinGroupPrivileges[1000].Add("resourcepermission_allowconflicts", true);
                dictBuiltinGroupPrivileges[1000].Add("resourcepermission_allowdragbetweenresources", true);
                dictBuiltinGroupPrivileges[1000].Add("systempermission_viewclients", true);
                dictBuiltinGroupPrivileges[1000].Add("systempermission_createclients", true);
                dictBuiltinGroupPrivileges[1000].Add("systempermission_editclients", true);
                dictBuiltinGroupPrivileges[1000].Add("systempermission_deleteclients", true);

                // Guests group.
                dictBuiltinGroupPrivileges.Add(1001, new Dictionary<string, bool>());
                // This group can view resources and clients and nothing else. The other eight keys
                // are false.
                dictBuiltinGroupPrivileges[1001].Add("resourcepermission_allowview", true);
                dictBuiltinGroupPrivileges[1001].Add("resourcepermission_allowedit", false);
                dictBuiltinGroupPrivileges[1001].Add("resourcepermission_allowdelete", false);
                dictBuiltinGroupPrivileges[1001].Add("resourcepermission_allowcreate", false);
                dictBuiltinGroupPrivileges[1001].Add("resourcepermission_allowconflicts", false);
                dictBuiltinGroupPrivileges[1001].Add("resourcepermission_allowdragbetweenresources", false);
                dictBuiltinGroupPrivileges[1001].Add("systempermission_viewclients", true);
                dictBuiltinGroupPrivileges[1001].Add("systempermission_createclients", false);
                dictBuiltinGroupPrivileges[1001].Add("systempermission_editclients", false);
                dictBuiltinGroupPrivileges[1001].Add("systempermission_deleteclients", false);

                // Supervisors group.
                dictBuiltinGroupPrivileges.Add(1002, new Dictionary<string, bool>());
                // This group has every permission except the two deletes:
                // resourcepermission_allowdelete and systempermission_deleteclients are false.
                dictBuiltinGroupPrivileges[1002].Add("resourcepermission_allowview", true);
                dictBuiltinGroupPrivileges[1002].Add("resourcepermission_allowedit", true);
                dictBuiltinGroupPrivileges[1002].Add("resourcepermission_allowdelete", false);
                dictBuiltinGroupPrivileges[1002].Add("resourcepermission_allowcreate", true);
                dictBuiltinGroupPrivileges[1002].Add("resourcepermission_allowconflicts", true);
                dictBuiltinGroupPrivileges[1002].Add("resourcepermission_allowdragbetweenresources", true);
                dictBuiltinGroupPrivileges[1002].Add("systempermission_viewclients", true);
                dictBuiltinGroupPrivileges[1002].Add("systempermission_createclients", true);
                dictBuiltinGroupPrivileges[1002].Add("systempermission_editclients", true);
                dictBuiltinGroupPrivileges[1002].Add("systempermission_deleteclients", false);

                // Schedulers group.
                dictBuiltinGroupPrivileges.Add(1003, new Dictionary<string, bool>());
                // This group can view, edit, handle conflicts and drag between resources, but
                // cannot create or delete resources. For clients it may view and edit only.
                dictBuiltinGroupPrivileges[1003].Add("resourcepermission_allowview", true);
                dictBuiltinGroupPrivileges[1003].Add("resourcepermission_allowedit", true);
                dictBuiltinGroupPrivileges[1003].Add("resourcepermission_allowdelete", false);
                dictBuiltinGroupPrivileges[1003].Add("resourcepermission_allowcreate", false);
                dictBuiltinGroupPrivileges[1003].Add("resourcepermission_allowconflicts", true);
                dictBuiltinGroupPrivileges[1003].Add("resourcepermission_allowdragbetweenresources", true);
                dictBuiltinGroupPrivileges[1003].Add("systempermission_viewclients", true);
                dictBuiltinGroupPrivileges[1003].Add("systempermission_createclients", false);
                dictBuiltinGroupPrivileges[1003].Add("systempermission_editclients", true);
                dictBuiltinGroupPrivileges[1003].Add("systempermission_deleteclients", false);

                // Information Consumers group.
                dictBuiltinGroupPrivileges.Add(1004, new Dictionary<string, bool>());
                // This group can view, create and handle conflicts on resources, and can view and
                // create clients. Editing, deleting and dragging between resources are false.
                dictBuiltinGroupPrivileges[1004].Add("resourcepermission_allowview", true);
                dictBuiltinGroupPrivileges[1004].Add("resourcepermission_allowedit", false);
                dictBuiltinGroupPrivileges[1004].Add("resourcepermission_allowdelete", false);
                dictBuiltinGroupPrivileges[1004].Add("resourcepermission_allowcreate", true);
                dictBuiltinGroupPrivileges[1004].Add("resourcepermission_allowconflicts", true);
                dictBuiltinGroupPrivileges[1004].Add("resourcepermission_allowdragbetweenresources", false);
                dictBuiltinGroupPrivileges[1004].Add("systempermission_viewclients", true);
                dictBuiltinGroupPrivileges[1004].Add("systempermission_createclients", true);
                dictBuiltinGroupPrivileges[1004].Add("systempermission_editclients", false);
                dictBuiltinGroupPrivileges[1004].Add("systempermission_deleteclients", false);

                // Upgrade Administrators group.
                dictBuiltinGroupPrivileges.Add(1005, new Dictionary<string, bool>());
                // This group can view and delete, for both resources and clients. Every other key
                // is false.
                dictBuiltinGroupPrivileges[1005].Add("resourcepermission_allowview", true);
                dictBuiltinGroupPrivileges[1005].Add("resourcepermission_allowedit", false);
                dictBuiltinGroupPrivileges[1005].Add("resourcepermission_allowdelete", true);
                dictBuiltinGroupPrivileges[1005].Add("resourcepermission_allowcreate", false);
                dictBuiltinGroupPrivileges[1005].Add("resourcepermission_allowconflicts", false);
                dictBuiltinGroupPrivileges[1005].Add("resourcepermission_allowdragbetweenresources", false);
                dictBuiltinGroupPrivileges[1005].Add("systempermission_viewclients", true);
                dictBuiltinGroupPrivileges[1005].Add("systempermission_createclients", false);
                dictBuiltinGroupPrivileges[1005].Add("systempermission_editclients", false);
                dictBuiltinGroupPrivileges[1005].Add("systempermission_deleteclients", true);

                // Information Producers group.
                dictBuiltinGroupPrivileges.Add(1006, new Dictionary<string, bool>());
                // In this group systempermission_createclients is the only true entry. Even
                // viewing resources and clients is denied.
                dictBuiltinGroupPrivileges[1006].Add("resourcepermission_allowview", false);
                dictBuiltinGroupPrivileges[1006].Add("resourcepermission_allowedit", false);
                dictBuiltinGroupPrivileges[1006].Add("resourcepermission_allowdelete", false);
                dictBuiltinGroupPrivileges[1006].Add("resourcepermission_allowcreate", false);
                dictBuiltinGroupPrivileges[1006].Add("resourcepermission_allowconflicts", false);
                dictBuiltinGroupPrivileges[1006].Add("resourcepermission_allowdragbetweenresources", false);
                dictBuiltinGroupPrivileges[1006].Add("systempermission_viewclients", false);
                dictBuiltinGroupPrivileges[1006].Add("systempermission_createclients", true);
                dictBuiltinGroupPrivileges[1006].Add("systempermission_editclients", false);
                dictBuiltinGroupPrivileges[1006].Add("systempermission_deleteclients", false);
            }
            catch (Exception ex)
            {
                Logger.PostToWebAndEventLog(EventLogEntryType.Error, ex);
            }
        }

        // Check to see if the permission exits for the current logged in user
        public static bool CheckUserResourcePrivileges(string databasepermissioncolumn, int resourceid)
        {
            // The lookup order is the same as CheckUserSystemPrivileges. Names loaded from the
            // database but absent from the built-in dictionaries, such as
            // resourcepermission_allowdrag, throw for built-in group members and end in false.
            try
            {
                // Always return true if user is administrator.
                if (Gl.IsAdminLoggedIn)
                    return true;

                // For a built-in group the resource id is ignored, and the same answer applies to
                // every resource.
                if (dictBuiltinGroupPrivileges.ContainsKey(Gl.GroupID))
                    return dictBuiltinGroupPrivileges[Gl.GroupID][databasepermissioncolumn];

                // Only rows for the given resource id are kept. With the -1 passed by the
                // overload, a row matches only if the table holds resource id -1. Otherwise the
                // result falls to false.
                DataRow[] drPermission = dtResourcePermissions.Select("resourcepermission_resource_id = " + Convert.ToString(resourceid));

                // If several rows match, only the first is read. A NULL value counts as false.
                if (drPermission.Length >= 1)
                {
                    if (drPermission[0][databasepermissioncolumn] == DBNull.Value)
                        return false;
                    else
                        return Convert.ToBoolean(drPermission[0][databasepermissioncolumn]);
                }
            }
            catch (Exception ex)
            {
                Logger.PostToWebAndEventLog(EventLogEntryType.Error, ex);
            }

            // No matching row, or a caught exception, ends in false.
            return false;
        }

        // Version for checking non-resource based permissions
        public static bool CheckUserResourcePrivileges(string databasepermissioncolumn)
        {
            // -1 is passed as the resource id.
            return CheckUserResourcePrivileges(databasepermissioncolumn, -1);
        }

        public bool IsGroupBuiltIn(int groupid)
        {
            // This is true for the seven ids 1000 to 1006 once InitializeBuiltInGroups has run.
            return dictBuiltinGroupPrivileges.ContainsKey(groupid);
        }

        /// <summary>
        /// The admin flag wins, so an administrator counts as a built-in member even when
        /// Gl.GroupID is not a dictionary key.
        /// </summary>
        public bool IsCurrentUserMemberOfBuiltinGroup()
        {
            // Always return true if user is administrator.
            if (Gl.IsAdminLoggedIn)
                return true;

            // A group id present as a dictionary key also counts as built-in.
            if (dictBuiltinGroupPrivileges.ContainsKey(Gl.GroupID))
                return true;

            // Every other user is not a member of a built-in group.
            return false;
        }

        // Do all the tasks when the user logs in
        private void ProcessNewUserLoginWorkFlow()
        {
            // Reset the DataChangesStats
            SetBarDataChangesStats("No records were loaded.");

            // Assign Storage after login
            schedulerControl.Storage = schedulerStorage;

            // Set user parameters in Globals
            Gl.IsAdminLoggedIn = false;
            // The value from the login manager replaces the false set just above.
            Gl.IsAdminLoggedIn = userLoginManager1.IsAdminLoggedIn;
            // The user and group ids must be set before RefreshUserPrivileges, which queries by
            // Gl.UserID. Every later permission check reads Gl.GroupID.
            Gl.UserID = userLoginManager1.CurrentUserID;
            // Gl.GroupID decides whether the built-in group table is used in later permission
            // checks.
            Gl.GroupID = userLoginManager1.CurrentGroupID;

            // Refresh the user privileges
            RefreshUserPrivileges();

            // Upgrade the database if required
            UpgradeCheck();

            // Initialize the events that have to execute after login
            InitializeAfterLoginSucceededEvents();
        }

        // Do all the tasks after the user has successfully logged in
        private void ProcessPostUserLoginWorkFlow()
        {
            // Set the cache intervals to be visible interval
            SetCacheIntervalsToVisibleInterval();

            // Refresh the datasets
            RefreshAdapters("", true, true, true);

            // Add Storage Event for Custom Fetching
            schedulerStorage.FetchAppointments -= schedulerStorage_FetchAppointments;
            // Removing the handler first means it is attached exactly once, even if this workflow
            // runs again after a later login. Removing a handler that is not attached does
            // nothing.
            schedulerStorage.FetchAppointments += schedulerStorage_FetchAppointments;

            // Refresh Clients Data
            RefreshClientsData();

            // Unlock the Form
            LockForm(false);

            // Enable/Disable admin menus
            EnableAdminMenus(Gl.IsAdminLoggedIn);

            //  Enable registration buttons
            LockRegistrationButtons(false);

            // Enable Login Button
            EnableLogin(false);

            // Enable AutoRefresh
            EnableAutoRefresh();
        }

        // Method that prompts the administrator password form in multi-user mode
        private bool PromptForMultiUserModeIfInSingleUserMode()
        {
            // The method returns true when multi-user mode is already on, or when the user agrees
            // to set the password. It returns false only when no administrator password exists and
            // the user answers No.
            if (userLoginManager1.IsAdministratorPasswordNull)
            {
                // Show message box prompting the user to set the administrator password.
                if (XtraMessageBox.Show(this,
                                        "You are currently in single user mode.\nTo manage user security you must set an administrator password to enable multi-user mode.\nThis will prompt users to log in every time the application is opened.\n\nWould you like to set the administrator password now.",
                                        "Enable multi-user mode", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // The method returns true once the password form closes. Whether a password
                    // was actually saved is not checked.
                    ShowAdministratorPasswordForm();

                    return true;
                }

                // Administrator declined to set the administrator password,
                // and still wants to remain in single user mode.
            }
            else
            {
                // Administrator password is set, user is now in multi-user mode.
                return true;
            }

            // The user declined, so the application stays in single user mode.
            return false;
        }
        #endregion

        #region Other

        // Pop the Login Form
        private void contextLogin_Click(object sender, EventArgs e)
        {
            // Same login path as barLogin_ItemClick.
            Login();
        }

        // Clear SchedulerControl, CheckedListLabels
        private void ClearControls()
        {
            // Clear the Scheduler Control
            schedulerControl.Storage = null;

            // Clear the Labels
            this.checkedListBoxLabels.Items.Clear();

            // Clear the DragDrop Appointments Table
            this.dsDragDropAppointments.Clear();

            // Clear the search results grid
            gridSearchResults.DataSource = null;
            // The dock panel title goes back to the same text that search button index 1 restores.
            dockClientSearchResults.Text = "Search Results";
        }

        
        // Locks the login buttons
        private void LockLoginButtons(bool Lock)
        {
            // Both buttons get the same state: locking disables login and logout together.
            barLogin.Enabled = !Lock;
            // Logout follows the same lock state as login.
            barLogout.Enabled = !Lock;
        }

        // Enable the Login and Logout Buttons   
        private void EnableLogin(bool enable)
        {
            // Unlike LockLoginButtons, this gives the two buttons opposite states. After login,
            // EnableLogin(false) leaves only Logout enabled.
            barLogin.Enabled = enable;
            // Logout is enabled exactly when Login is disabled.
            barLogout.Enabled = !enable;
        }
        #endregion
    }
}
