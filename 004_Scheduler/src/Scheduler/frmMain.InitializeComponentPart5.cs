/*
 * Finishes building the main form's UI. It sets up the auto-hiding quick-view appointment grid,
 * grouped by day, the tray and context menus, the timers, adapters and the connection,
 * registration and login managers. It then hooks the form events and completes initialization.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.ComponentModel;
using System.Data.SqlClient;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.Skins;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.UI;
using DevExpress.Utils;
using DevExpress.Utils.Menu;

using Valrovio.VisualFramework;
using Valrovio.VisualFramework.Components;
using Valrovio.Framework.Core;
using Globals;

namespace Scheduler
{
    public partial class frmMain : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// The EndInit and ResumeLayout calls come last, so every property and handler set above is
        /// in place before the components finish initializing.
        /// </summary>
        private void InitializeComponentPart5()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.dockQuickView.Controls.Add(this.controlContainer5);
            this.dockQuickView.Dock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            this.dockQuickView.FloatSize = new System.Drawing.Size(228, 328);
            this.dockQuickView.Hint = "Quick View - Click to locate appointments";
            this.dockQuickView.ID = new System.Guid("07cc6dd6-6cbb-406e-bbfd-ffe50f076b7e");
            this.dockQuickView.Location = new System.Drawing.Point(0, 0);
            this.dockQuickView.Name = "dockQuickView";
            this.dockQuickView.OriginalSize = new System.Drawing.Size(366, 1088);
            this.dockQuickView.SavedDock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            this.dockQuickView.SavedIndex = 0;
            this.dockQuickView.Size = new System.Drawing.Size(366, 564);
            this.dockQuickView.TabText = "Quick View";
            this.dockQuickView.Text = "Quick View";
            this.dockQuickView.Visibility = DevExpress.XtraBars.Docking.DockVisibility.AutoHide;
            // 
            // controlContainer5
            // 
            this.controlContainer5.Controls.Add(this.gridAppointmentList);
            this.controlContainer5.Location = new System.Drawing.Point(3, 29);
            this.controlContainer5.Name = "controlContainer5";
            this.controlContainer5.Size = new System.Drawing.Size(360, 532);
            this.controlContainer5.TabIndex = 0;
            // 
            // gridAppointmentList
            // 
            this.gridAppointmentList.ContextMenuStrip = this.contextQuickView;
            this.gridAppointmentList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridAppointmentList.Location = new System.Drawing.Point(0, 0);
            this.gridAppointmentList.MainView = this.gridAppointmentListView;
            this.gridAppointmentList.Name = "gridAppointmentList";
            this.gridAppointmentList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit1,
            this.repositoryItemTimeEdit1});
            this.gridAppointmentList.Size = new System.Drawing.Size(360, 532);
            this.gridAppointmentList.TabIndex = 0;
            this.gridAppointmentList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridAppointmentListView});
            this.gridAppointmentList.Visible = false;
            // 
            // contextQuickView
            // 
            this.contextQuickView.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.contextQuickView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripOpen});
            this.contextQuickView.Name = "contextQuickView";
            this.contextQuickView.ShowImageMargin = false;
            this.contextQuickView.Size = new System.Drawing.Size(191, 28);
            this.contextQuickView.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextQuickView_ItemClicked);
            // 
            // toolStripOpen
            // 
            this.toolStripOpen.Name = "toolStripOpen";
            this.toolStripOpen.Size = new System.Drawing.Size(190, 24);
            this.toolStripOpen.Text = "Open Appointment...";
            // 
            // gridAppointmentListView
            // 
            this.gridAppointmentListView.Appearance.OddRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.gridAppointmentListView.Appearance.OddRow.Options.UseBackColor = true;
            this.gridAppointmentListView.AppearancePrint.OddRow.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.gridAppointmentListView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.appointment_id,
            this.appointment_date,
            this.appointment_start,
            this.appointmentsummary,
            this.appointment_end,
            this.appointment_subject});
            this.gridAppointmentListView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.CellFocus;
            this.gridAppointmentListView.GridControl = this.gridAppointmentList;
            this.gridAppointmentListView.GroupCount = 1;
            this.gridAppointmentListView.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Count, "appointment_startdate", null, "({0})")});
            this.gridAppointmentListView.LevelIndent = 0;
            this.gridAppointmentListView.Name = "gridAppointmentListView";
            this.gridAppointmentListView.OptionsBehavior.AutoExpandAllGroups = true;
            this.gridAppointmentListView.OptionsBehavior.Editable = false;
            this.gridAppointmentListView.OptionsDetail.EnableDetailToolTip = true;
            this.gridAppointmentListView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridAppointmentListView.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gridAppointmentListView.OptionsView.ShowColumnHeaders = false;
            this.gridAppointmentListView.OptionsView.ShowGroupPanel = false;
            this.gridAppointmentListView.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gridAppointmentListView.OptionsView.ShowIndicator = false;
            this.gridAppointmentListView.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gridAppointmentListView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.appointment_date, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.gridAppointmentListView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridAppointmentListView_FocusedRowChanged);
            // 
            // appointment_id
            // 
            this.appointment_id.Caption = "ID";
            this.appointment_id.FieldName = "appointment_id";
            this.appointment_id.Name = "appointment_id";
            // 
            // appointment_date
            // 
            this.appointment_date.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.appointment_date.AppearanceHeader.Options.UseFont = true;
            this.appointment_date.Caption = "Date";
            this.appointment_date.FieldName = "appointment_startdate";
            this.appointment_date.GroupInterval = DevExpress.XtraGrid.ColumnGroupInterval.Date;
            this.appointment_date.Name = "appointment_date";
            this.appointment_date.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.appointment_date.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "appointment_date", " ({0})")});
            // 
            // appointment_start
            // 
            this.appointment_start.Caption = "Time";
            this.appointment_start.DisplayFormat.FormatString = "t";
            this.appointment_start.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.appointment_start.FieldName = "appointment_start";
            this.appointment_start.Name = "appointment_start";
            this.appointment_start.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.appointment_start.Visible = true;
            this.appointment_start.VisibleIndex = 0;
            this.appointment_start.Width = 50;
            // 
            // appointmentsummary
            // 
            this.appointmentsummary.Caption = "Appointment";
            this.appointmentsummary.DisplayFormat.FormatString = "t";
            this.appointmentsummary.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.appointmentsummary.FieldName = "appointmentsummary";
            this.appointmentsummary.Name = "appointmentsummary";
            this.appointmentsummary.Visible = true;
            this.appointmentsummary.VisibleIndex = 1;
            this.appointmentsummary.Width = 80;
            // 
            // appointment_end
            // 
            this.appointment_end.Caption = "End";
            this.appointment_end.FieldName = "appointment_end";
            this.appointment_end.Name = "appointment_end";
            // 
            // appointment_subject
            // 
            this.appointment_subject.Caption = "Subject";
            this.appointment_subject.FieldName = "appointment_subject";
            this.appointment_subject.Name = "appointment_subject";
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.AutoHeight = false;
            this.repositoryItemTextEdit1.DisplayFormat.FormatString = "t";
            this.repositoryItemTextEdit1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.repositoryItemTextEdit1.EditFormat.FormatString = "t";
            this.repositoryItemTextEdit1.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // repositoryItemTimeEdit1
            // 
            this.repositoryItemTimeEdit1.AutoHeight = false;
            this.repositoryItemTimeEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemTimeEdit1.Name = "repositoryItemTimeEdit1";
            // 
            // contextScheduler
            // 
            this.contextScheduler.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.contextScheduler.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contextAbout,
            this.contextReconnect,
            this.contextOpen,
            this.toolStripSeparator2,
            this.contextLogin,
            this.toolStripSeparator1,
            this.contextExit});
            this.contextScheduler.Name = "contextScheduler";
            this.contextScheduler.Size = new System.Drawing.Size(180, 206);
            // 
            // contextAbout
            // 
            this.contextAbout.Image = ((System.Drawing.Image)(resources.GetObject("contextAbout.Image")));
            this.contextAbout.Name = "contextAbout";
            this.contextAbout.Size = new System.Drawing.Size(179, 38);
            this.contextAbout.Text = "About";
            this.contextAbout.Click += new System.EventHandler(this.contextAbout_Click);
            // 
            // contextReconnect
            // 
            this.contextReconnect.Image = ((System.Drawing.Image)(resources.GetObject("contextReconnect.Image")));
            this.contextReconnect.Name = "contextReconnect";
            this.contextReconnect.Size = new System.Drawing.Size(179, 38);
            this.contextReconnect.Text = "Refresh Data";
            this.contextReconnect.Click += new System.EventHandler(this.contextReconnect_Click);
            // 
            // contextOpen
            // 
            this.contextOpen.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.contextOpen.Image = ((System.Drawing.Image)(resources.GetObject("contextOpen.Image")));
            this.contextOpen.Name = "contextOpen";
            this.contextOpen.Size = new System.Drawing.Size(179, 38);
            this.contextOpen.Text = "Open";
            this.contextOpen.Click += new System.EventHandler(this.contextOpen_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(176, 6);
            // 
            // contextLogin
            // 
            this.contextLogin.Image = ((System.Drawing.Image)(resources.GetObject("contextLogin.Image")));
            this.contextLogin.Name = "contextLogin";
            this.contextLogin.Size = new System.Drawing.Size(179, 38);
            this.contextLogin.Text = "Login";
            this.contextLogin.Click += new System.EventHandler(this.contextLogin_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(176, 6);
            // 
            // contextExit
            // 
            this.contextExit.Image = ((System.Drawing.Image)(resources.GetObject("contextExit.Image")));
            this.contextExit.Name = "contextExit";
            this.contextExit.Size = new System.Drawing.Size(179, 38);
            this.contextExit.Text = "Exit";
            this.contextExit.Click += new System.EventHandler(this.contextExit_Click);
            // 
            // groupAppointment
            // 
            this.groupAppointment.Controls.Add(this.schedulerControl);
            this.groupAppointment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupAppointment.Location = new System.Drawing.Point(0, 155);
            this.groupAppointment.LookAndFeel.SkinName = "Lilian";
            this.groupAppointment.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupAppointment.Name = "groupAppointment";
            this.groupAppointment.Size = new System.Drawing.Size(973, 718);
            this.groupAppointment.TabIndex = 9;
            this.groupAppointment.Text = "Appointment Calendar";
            // 
            // groupCarousel
            // 
            this.groupCarousel.Controls.Add(this.gridCarousel);
            this.groupCarousel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupCarousel.Location = new System.Drawing.Point(0, 155);
            this.groupCarousel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupCarousel.Name = "groupCarousel";
            this.groupCarousel.Size = new System.Drawing.Size(973, 718);
            this.groupCarousel.TabIndex = 7;
            this.groupCarousel.Text = "Card/Carousel";
            // 
            // appointmentTableAdapter
            // 
            this.appointmentTableAdapter.ClearBeforeFill = true;
            // 
            // timerRefreshData
            // 
            this.timerRefreshData.Interval = 10000;
            this.timerRefreshData.Tick += new System.EventHandler(this.timerRefreshData_Tick);
            // 
            // backgroundRefreshAdapters
            // 
            this.backgroundRefreshAdapters.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundRefreshAdapters_DoWork);
            this.backgroundRefreshAdapters.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundRefreshAdapters_RunWorkerCompleted);
            // 
            // notifyIcon
            // 
            this.notifyIcon.ContextMenuStrip = this.contextScheduler;
            this.notifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon.Icon")));
            this.notifyIcon.Visible = true;
            this.notifyIcon.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon_MouseDoubleClick);
            // 
            // clientTableAdapter
            // 
            this.clientTableAdapter.ClearBeforeFill = true;
            // 
            // timerProgress
            // 
            this.timerProgress.Enabled = true;
            this.timerProgress.Interval = 250;
            this.timerProgress.Tick += new System.EventHandler(this.timerProgress_Tick);
            // 
            // barEditItem1
            // 
            this.barEditItem1.AutoHideEdit = false;
            this.barEditItem1.Caption = "Search by Client:";
            this.barEditItem1.Edit = this.repositoryItemGridLookUpClient;
            this.barEditItem1.Id = 47;
            this.barEditItem1.Name = "barEditItem1";
            // 
            // helpProvider
            // 
            this.helpProvider.HelpNamespace = "AppointmentScheduler.chm";
            // 
            // dragdropappointmentsTableAdapter
            // 
            this.dragdropappointmentsTableAdapter.ClearBeforeFill = true;
            // 
            // labelBindingSource
            // 
            this.labelBindingSource.DataMember = "label";
            this.labelBindingSource.DataSource = this.schedulerDataSet;
            // 
            // labelTableAdapter
            // 
            this.labelTableAdapter.ClearBeforeFill = true;
            // 
            // statusBindingSource
            // 
            this.statusBindingSource.DataMember = "status";
            this.statusBindingSource.DataSource = this.schedulerDataSet;
            // 
            // statusTableAdapter
            // 
            this.statusTableAdapter.ClearBeforeFill = true;
            // 
            // ribbonPageGroup18
            // 
            this.ribbonPageGroup18.ItemLinks.Add(this.barQuickViewLabel);
            this.ribbonPageGroup18.Name = "ribbonPageGroup18";
            this.ribbonPageGroup18.Text = "Quick View";
            // 
            // connectionManager1
            // 
            this.connectionManager1.AccountName = "";
            this.connectionManager1.AccountPassword = "";
            this.connectionManager1.ContainerControl = this;
            this.connectionManager1.Database = null;
            this.connectionManager1.DBPassword = null;
            this.connectionManager1.DBUsername = null;
            this.connectionManager1.DebugAccountName = "";
            this.connectionManager1.DebugAccountPassword = "";
            this.connectionManager1.DebugPort = null;
            this.connectionManager1.DebugServer = null;
            this.connectionManager1.EnableInternetLogin = false;
            this.connectionManager1.Instance = null;
            this.connectionManager1.IsDebug = false;
            this.connectionManager1.Port = null;
            this.connectionManager1.SaveAccountInformation = false;
            this.connectionManager1.Server = null;
            this.connectionManager1.ConnectionSucceeded += new Valrovio.VisualFramework.Components.ConnectionManager.SuccessfulConnectionEventHandler(this.connectionManager1_ConnectionSucceeded);
            this.connectionManager1.ConnectionFailed += new Valrovio.VisualFramework.Components.ConnectionManager.FailedConnectionEventHandler(this.connectionManager1_ConnectionFailed);
            this.connectionManager1.ConnectionCancelledByUser += new System.EventHandler(this.connectionManager1_ConnectionCancelledByUser);
            this.connectionManager1.ConnectionFinished += new System.EventHandler(this.connectionManager1_ConnectionFinished);
            this.connectionManager1.ConnectionBeforeInitiate += new System.ComponentModel.CancelEventHandler(this.connectionManager1_ConnectionBeforeInitiate);
            this.connectionManager1.ConnectionChanged += new System.ComponentModel.CancelEventHandler(this.connectionManager1_ConnectionChanging);
            this.connectionManager1.ConnectionFormShowing += new System.EventHandler(this.connectionManager1_ConnectionFormShowing);
            this.connectionManager1.ConnectionReestablished += new System.EventHandler(this.connectionManager1_ConnectionReestablished);
            this.connectionManager1.ConnectionBeforeReestablish += new System.ComponentModel.CancelEventHandler(this.connectionManager1_ConnectionBeforeReestablish);
            // 
            // registrationManager1
            // 
            this.registrationManager1.EnableInternetRegistration = false;
            this.registrationManager1.BeforeInitiate += new System.ComponentModel.CancelEventHandler(this.registrationManager1_BeforeInitiate);
            this.registrationManager1.InvalidLicense += new System.EventHandler(this.registrationManager1_InvalidLicense);
            this.registrationManager1.ValidLicense += new System.EventHandler(this.registrationManager1_ValidLicense);
            this.registrationManager1.BeforeRegistrationWindowShown += new System.ComponentModel.CancelEventHandler(this.registrationManager1_BeforeRegistrationWindowShown);
            this.registrationManager1.RegistrationCancelledByUser += new System.EventHandler(this.registrationManager1_RegistrationCancelledByUser);
            this.registrationManager1.DeviceSuccessfullyRegistered += new System.EventHandler(this.registrationManager1_DeviceSuccessfullyRegistered);
            this.registrationManager1.DeviceFailedToRegister += new System.EventHandler(this.registrationManager1_DeviceFailedToRegister);
            this.registrationManager1.LocalDeviceUnregistered += new System.EventHandler(this.registrationManager1_LocalDeviceUnregistered);
            this.registrationManager1.RegistrationChanged += new System.ComponentModel.CancelEventHandler(this.registrationManager1_RegistrationChanged);
            // 
            // schedulerDataSetUnfiltered1
            // 
            this.schedulerDataSetUnfiltered1.DataSetName = "SchedulerDataSetUnfiltered";
            this.schedulerDataSetUnfiltered1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // ribbonPageGroup22
            // 
            this.ribbonPageGroup22.Name = "ribbonPageGroup22";
            this.ribbonPageGroup22.ShowCaptionButton = false;
            this.ribbonPageGroup22.Text = "Skins";
            // 
            // ribbonPageGroup23
            // 
            this.ribbonPageGroup23.Name = "ribbonPageGroup23";
            this.ribbonPageGroup23.ShowCaptionButton = false;
            this.ribbonPageGroup23.Text = "Skins";
            // 
            // timerRefreshInhibitor
            // 
            this.timerRefreshInhibitor.Enabled = true;
            this.timerRefreshInhibitor.Interval = 1000;
            this.timerRefreshInhibitor.Tick += new System.EventHandler(this.timerRefreshInhibitor_Tick);
            // 
            // scheduleTableAdapter
            // 
            this.scheduleTableAdapter.ClearBeforeFill = true;
            // 
            // barDeleteSelected
            // 
            this.barDeleteSelected.Caption = "Delete";
            this.barDeleteSelected.Glyph = ((System.Drawing.Image)(resources.GetObject("barDeleteSelected.Glyph")));
            this.barDeleteSelected.Id = 37;
            this.barDeleteSelected.Name = "barDeleteSelected";
            this.barDeleteSelected.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // defaultLookAndFeel1
            // 
            this.defaultLookAndFeel1.LookAndFeel.SkinName = "Valrovio Style";
            // 
            // userLoginManager1
            // 
            this.userLoginManager1.AllowSingleUserModeAsAdministrator = true;
            this.userLoginManager1.ForceChangeBlankAdministratorPassword = true;
            this.userLoginManager1.ForceChangeBlankUserPassword = true;
            this.userLoginManager1.IsDebug = false;
            this.userLoginManager1.LoginAttempts = 3;
            this.userLoginManager1.BeforeInitiate += new System.ComponentModel.CancelEventHandler(this.userLoginManager1_BeforeInitiate);
            this.userLoginManager1.LoginSucceeded += new System.EventHandler(this.userLoginManager1_LoginSucceeded);
            this.userLoginManager1.LoginFailed += new System.EventHandler(this.userLoginManager1_LoginFailed);
            this.userLoginManager1.ConnectionFailed += new System.EventHandler(this.userLoginManager1_ConnectionFailed);
            this.userLoginManager1.LoginCancelledByUser += new System.EventHandler(this.userLoginManager1_LoginCancelledByUser);
            this.userLoginManager1.LogoutFinished += new System.EventHandler(this.userLoginManager1_LogoutFinished);
            this.userLoginManager1.Finished += new System.EventHandler(this.userLoginManager1_Finished);
            // 
            // ribbonPageGroup12
            // 
            this.ribbonPageGroup12.AllowTextClipping = false;
            this.ribbonPageGroup12.ItemLinks.Add(this.barLabels);
            this.ribbonPageGroup12.ItemLinks.Add(this.barStatuses);
            this.ribbonPageGroup12.Name = "ribbonPageGroup12";
            this.ribbonPageGroup12.ShowCaptionButton = false;
            this.ribbonPageGroup12.Text = "Calendar Options";
            // 
            // menuAdminLogin
            // 
            this.menuAdminLogin.Caption = "Login...";
            this.menuAdminLogin.Glyph = ((System.Drawing.Image)(resources.GetObject("menuAdminLogin.Glyph")));
            this.menuAdminLogin.Id = 149;
            this.menuAdminLogin.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("menuAdminLogin.LargeGlyph")));
            this.menuAdminLogin.Name = "menuAdminLogin";
            this.menuAdminLogin.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuAdminLogin_ItemClick);
            // 
            // barRefreshData
            // 
            this.barRefreshData.Caption = "Refresh Data";
            this.barRefreshData.Glyph = ((System.Drawing.Image)(resources.GetObject("barRefreshData.Glyph")));
            this.barRefreshData.Id = 84;
            this.barRefreshData.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("barRefreshData.LargeGlyph")));
            this.barRefreshData.Name = "barRefreshData";
            this.barRefreshData.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // groupAdminTools
            // 
            this.groupAdminTools.Name = "groupAdminTools";
            this.groupAdminTools.Text = "Tools";
            // 
            // barButtonItem8
            // 
            this.barButtonItem8.Caption = "Print Preview Calendar...";
            this.barButtonItem8.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItem8.Glyph")));
            this.barButtonItem8.Id = 123;
            this.barButtonItem8.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("barButtonItem8.LargeGlyph")));
            this.barButtonItem8.Name = "barButtonItem8";
            this.barButtonItem8.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            // 
            // barButtonItem11
            // 
            this.barButtonItem11.Caption = "Purchase License Key...";
            this.barButtonItem11.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItem11.Glyph")));
            this.barButtonItem11.Id = 97;
            this.barButtonItem11.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("barButtonItem11.LargeGlyph")));
            this.barButtonItem11.Name = "barButtonItem11";
            // 
            // alertControlNotify
            // 
            this.alertControlNotify.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.alertControlNotify.AppearanceCaption.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.alertControlNotify.AppearanceCaption.Image = ((System.Drawing.Image)(resources.GetObject("alertControlNotify.AppearanceCaption.Image")));
            this.alertControlNotify.AppearanceCaption.Options.UseFont = true;
            this.alertControlNotify.AppearanceCaption.Options.UseForeColor = true;
            this.alertControlNotify.AppearanceCaption.Options.UseImage = true;
            this.alertControlNotify.AppearanceHotTrackedText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.alertControlNotify.AppearanceHotTrackedText.ForeColor = System.Drawing.Color.Black;
            this.alertControlNotify.AppearanceHotTrackedText.Options.UseFont = true;
            this.alertControlNotify.AppearanceHotTrackedText.Options.UseForeColor = true;
            this.alertControlNotify.AppearanceText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.alertControlNotify.AppearanceText.Options.UseFont = true;
            this.alertControlNotify.AutoFormDelay = 10000;
            this.alertControlNotify.FormDisplaySpeed = DevExpress.XtraBars.Alerter.AlertFormDisplaySpeed.Slow;
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1195, 904);
            this.Controls.Add(this.groupAppointment);
            this.Controls.Add(this.groupCarousel);
            this.Controls.Add(this.panelUpperRight);
            this.Controls.Add(this.hideContainerRight);
            this.Controls.Add(this.ribbonStatusBar1);
            this.Controls.Add(this.ribbonControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.Location = new System.Drawing.Point(100, 100);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "frmMain";
            this.Ribbon = this.ribbonControl1;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.StatusBar = this.ribbonStatusBar1;
            this.Text = "{0}";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.Shown += new System.EventHandler(this.frmMain_Shown);
            this.Resize += new System.EventHandler(this.frmMain_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.gridCarousel)).EndInit();
            this.contextCarousel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutCard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_ID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewCard1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpClient)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clientBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.schedulerDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpSearch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEditSearchView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager)).EndInit();
            this.hideContainerRight.ResumeLayout(false);
            this.dockTemplates.ResumeLayout(false);
            this.controlContainer4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdTasks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dragdropappointmentsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsDragDropAppointmentsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsDragDropAppointments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repSpinEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repStatus)).EndInit();
            this.dockClientSearchResults.ResumeLayout(false);
            this.controlContainer3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridSearchResults)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.scheduleBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsSchedule)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSearchResults)).EndInit();
            this.panelUpperRight.ResumeLayout(false);
            this.dockCalendar.ResumeLayout(false);
            this.dockPanel1_Container.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dateNavigator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.schedulerControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryComboQuickViewLabelFilter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.schedulerStorage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.appointmentBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resourceBindingSource)).EndInit();
            this.dockResources.ResumeLayout(false);
            this.dockPanel2_Container.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.resourcesCheckedListBox)).EndInit();
            this.dockLabel.ResumeLayout(false);
            this.controlContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxLabels)).EndInit();
            this.dockQuickView.ResumeLayout(false);
            this.controlContainer5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridAppointmentList)).EndInit();
            this.contextQuickView.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridAppointmentListView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTimeEdit1)).EndInit();
            this.contextScheduler.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupAppointment)).EndInit();
            this.groupAppointment.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupCarousel)).EndInit();
            this.groupCarousel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.labelBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.schedulerDataSetUnfiltered1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
