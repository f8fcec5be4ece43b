/*
 * Builds the main form's controls, menus, data sources and adapters, then suspends initialization
 * and layout while it configures the carousel card grid, client lookup, scheduler dataset and the
 * File and Edit menus, and finally calls InitializeComponentPart2 through Part5 in that order to
 * finish.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Data;
using System.Windows.Forms;

//Foundation framework specifc

//DevExpress Scheduler specific
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraScheduler;
using DevExpress.XtraCharts;
using DevExpress.XtraReports.UI;

using DevExpress.Xpo;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraScheduler.Printing;
using System.Runtime.CompilerServices;

namespace Scheduler
{

	public partial class frmMain : RibbonForm
	{

		/// <summary>
		/// Every field is created before any property is set, because later settings and the
		/// Part2–Part5 calls point at each other, for example gridCarousel taking layoutCard as its
		/// MainView.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            this.gridCarousel = new DevExpress.XtraGrid.GridControl();
            this.contextCarousel = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripCarouselOpenAppointment = new System.Windows.Forms.ToolStripMenuItem();
            this.gotoAppointmentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.layoutCard = new DevExpress.XtraGrid.Views.Layout.LayoutView();
            this.Subject = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.layoutViewField16 = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.Start = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.layoutViewField15 = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.End = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.layoutViewField18 = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.Duration = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.layoutViewField21 = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.Description = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.repositoryItemMemoEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.layoutViewField17 = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.ID = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.layoutViewField_ID = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.Resource = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.layoutViewField19 = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.Client = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.layoutViewField20 = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.UniqueIdentifierCarousel = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.layoutViewField22 = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.layoutViewCard1 = new DevExpress.XtraGrid.Views.Layout.LayoutViewCard();
            this.repositoryItemProgressBar = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
            this.repositoryItemGridLookUpClient = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.clientBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.schedulerDataSet = new Scheduler.SchedulerDataSet();
            this.menuFile = new DevExpress.XtraBars.BarSubItem();
            this.menuNewAppointment = new DevExpress.XtraBars.BarButtonItem();
            this.menuNewRecurringAppointment = new DevExpress.XtraBars.BarButtonItem();
            this.menuPrintPreview = new DevExpress.XtraBars.BarButtonItem();
            this.barConnectServer = new DevExpress.XtraBars.BarButtonItem();
            this.menuExit = new DevExpress.XtraBars.BarButtonItem();
            this.menuEdit = new DevExpress.XtraBars.BarSubItem();
            this.menuCut = new DevExpress.XtraBars.BarButtonItem();
            this.menuCopy = new DevExpress.XtraBars.BarButtonItem();
            this.menuPaste = new DevExpress.XtraBars.BarButtonItem();
            this.menuSelectAllAppointments = new DevExpress.XtraBars.BarButtonItem();
            this.menuView = new DevExpress.XtraBars.BarSubItem();
            this.menuResourceListNav = new DevExpress.XtraBars.BarButtonItem();
            this.menuCalendarNav = new DevExpress.XtraBars.BarButtonItem();
            this.menuSearchNav = new DevExpress.XtraBars.BarButtonItem();
            this.menuRestoreDefaultLayout = new DevExpress.XtraBars.BarButtonItem();
            this.menuReports = new DevExpress.XtraBars.BarSubItem();
            this.barSchedulesByResource = new DevExpress.XtraBars.BarButtonItem();
            this.barSchedulesByClient = new DevExpress.XtraBars.BarButtonItem();
            this.barSchedulesByNone = new DevExpress.XtraBars.BarButtonItem();
            this.menuClients = new DevExpress.XtraBars.BarSubItem();
            this.menuRefreshClient = new DevExpress.XtraBars.BarButtonItem();
            this.menuAddClient = new DevExpress.XtraBars.BarButtonItem();
            this.menuClientsForm = new DevExpress.XtraBars.BarButtonItem();
            this.menuTools = new DevExpress.XtraBars.BarSubItem();
            this.menuPreferences = new DevExpress.XtraBars.BarButtonItem();
            this.menuCalendar = new DevExpress.XtraBars.BarSubItem();
            this.menuDayView = new DevExpress.XtraBars.BarButtonItem();
            this.menuWorkWeekView = new DevExpress.XtraBars.BarButtonItem();
            this.menuWeekView = new DevExpress.XtraBars.BarButtonItem();
            this.menuMonthView = new DevExpress.XtraBars.BarButtonItem();
            this.menuGroupByNone = new DevExpress.XtraBars.BarButtonItem();
            this.menuGroupByResource = new DevExpress.XtraBars.BarButtonItem();
            this.menuGroupByCalendar = new DevExpress.XtraBars.BarButtonItem();
            this.menuLogin = new DevExpress.XtraBars.BarSubItem();
            this.menuChangeAdminPassword = new DevExpress.XtraBars.BarButtonItem();
            this.menuResourcesForm = new DevExpress.XtraBars.BarButtonItem();
            this.menuBackup = new DevExpress.XtraBars.BarButtonItem();
            this.menuHelpMenu = new DevExpress.XtraBars.BarSubItem();
            this.menuHelp = new DevExpress.XtraBars.BarButtonItem();
            this.menuRequestFeatures = new DevExpress.XtraBars.BarButtonItem();
            this.menuSupportForum = new DevExpress.XtraBars.BarButtonItem();
            this.menuAbout = new DevExpress.XtraBars.BarButtonItem();
            this.menuRegister = new DevExpress.XtraBars.BarSubItem();
            this.menuRegisterTrial = new DevExpress.XtraBars.BarButtonItem();
            this.menuBuyNow = new DevExpress.XtraBars.BarButtonItem();
            this.barConnectToServer = new DevExpress.XtraBars.BarButtonItem();
            this.barReconnect1 = new DevExpress.XtraBars.BarButtonItem();
            this.barNewAppointment = new DevExpress.XtraBars.BarButtonItem();
            this.barAddResource = new DevExpress.XtraBars.BarButtonItem();
            this.barAddClient = new DevExpress.XtraBars.BarButtonItem();
            this.barCut = new DevExpress.XtraBars.BarButtonItem();
            this.barCopy = new DevExpress.XtraBars.BarButtonItem();
            this.barPaste = new DevExpress.XtraBars.BarButtonItem();
            this.barPageSetup = new DevExpress.XtraBars.BarButtonItem();
            this.barCalendarPrintPreview = new DevExpress.XtraBars.BarButtonItem();
            this.barPrintPreview = new DevExpress.XtraBars.BarButtonItem();
            this.barPrint = new DevExpress.XtraBars.BarButtonItem();
            this.barRefresh = new DevExpress.XtraBars.BarButtonItem();
            this.barRefreshResources = new DevExpress.XtraBars.BarButtonItem();
            this.barRefreshClient = new DevExpress.XtraBars.BarButtonItem();
            this.barWorkWeekView = new DevExpress.XtraBars.BarButtonItem();
            this.barWeekView = new DevExpress.XtraBars.BarButtonItem();
            this.barMonthView = new DevExpress.XtraBars.BarButtonItem();
            this.barSelectAllAppointments = new DevExpress.XtraBars.BarButtonItem();
            this.barGroupByNone = new DevExpress.XtraBars.BarButtonItem();
            this.barGroupByResource = new DevExpress.XtraBars.BarButtonItem();
            this.barGroupByCalendar = new DevExpress.XtraBars.BarButtonItem();
            this.barHelp = new DevExpress.XtraBars.BarButtonItem();
            this.barClose = new DevExpress.XtraBars.BarButtonItem();
            this.barStatusPanel = new DevExpress.XtraBars.BarStaticItem();
            this.barProgressBar = new DevExpress.XtraBars.BarEditItem();
            this.barSpringer = new DevExpress.XtraBars.BarStaticItem();
            this.barDataChanges = new DevExpress.XtraBars.BarStaticItem();
            this.barEditSearch = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemGridLookUpSearch = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.repositoryItemGridLookUpEditSearchView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colDisplayName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFirstName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLastName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAddress = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCompanyName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colHomePhone = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWorkPhone = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.barSearchDates = new DevExpress.XtraBars.BarListItem();
            this.dockManager = new DevExpress.XtraBars.Docking.DockManager(this.components);
            this.hideContainerRight = new DevExpress.XtraBars.Docking.AutoHideContainer();
            this.dockTemplates = new DevExpress.XtraBars.Docking.DockPanel();
            this.controlContainer4 = new DevExpress.XtraBars.Docking.ControlContainer();
            this.grdTasks = new DevExpress.XtraGrid.GridControl();
            this.dragdropappointmentsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dsDragDropAppointmentsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dsDragDropAppointments = new dsDragDropAppointments();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.coldrag_appointment_id = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coldrag_appointment_name = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coldrag_appointment_subject = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coldrag_appointment_description = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coldrag_appointment_duration = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repSpinEdit = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.coldrag_appointment_label_id = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repLabel = new DevExpress.XtraScheduler.UI.RepositoryItemAppointmentLabel();
            this.coldrag_appointment_status_id = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repStatus = new DevExpress.XtraScheduler.UI.RepositoryItemAppointmentStatus();
            this.dockClientSearchResults = new DevExpress.XtraBars.Docking.DockPanel();
            this.controlContainer3 = new DevExpress.XtraBars.Docking.ControlContainer();
            this.gridSearchResults = new DevExpress.XtraGrid.GridControl();
            this.scheduleBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dsSchedule = new dsSchedule();
            this.gridViewSearchResults = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridResourceName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridAppointmentID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridSubject = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridStartTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridEndTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridLocation = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridClientName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridLabel = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colappointment_guid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelUpperRight = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockCalendar = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.dateNavigator = new DevExpress.XtraScheduler.DateNavigator();
            this.schedulerControl = new DevExpress.XtraScheduler.SchedulerControl();
            this.ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barStaticItem1 = new DevExpress.XtraBars.BarStaticItem();
            this.barStaticItem2 = new DevExpress.XtraBars.BarStaticItem();
            this.barSubItem1 = new DevExpress.XtraBars.BarSubItem();
            this.barLargeButtonItem1 = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.barLargeButtonItem2 = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barAutoRefresh = new DevExpress.XtraBars.BarButtonItem();
            this.barLargeButtonItem3 = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barSubItem6 = new DevExpress.XtraBars.BarSubItem();
            this.barStaticItem4 = new DevExpress.XtraBars.BarStaticItem();
            this.barLinkContainerItem1 = new DevExpress.XtraBars.BarLinkContainerItem();
            this.barSubItem7 = new DevExpress.XtraBars.BarSubItem();
            this.barLinkContainerItem2 = new DevExpress.XtraBars.BarLinkContainerItem();
            this.barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
            this.barEditProgress = new DevExpress.XtraBars.BarEditItem();
            this.barSpring = new DevExpress.XtraBars.BarStaticItem();
            this.barCheckItem1 = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItem2 = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItem3 = new DevExpress.XtraBars.BarCheckItem();
            this.barSubItem2 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barOutlookImport = new DevExpress.XtraBars.BarButtonItem();
            this.barPreferences = new DevExpress.XtraBars.BarButtonItem();
            this.barTimeline = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem6 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem7 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonGroup1 = new DevExpress.XtraBars.BarButtonGroup();
            this.barStaticItem3 = new DevExpress.XtraBars.BarStaticItem();
            this.barButtonGroup2 = new DevExpress.XtraBars.BarButtonGroup();
            this.barConfigurationWizard = new DevExpress.XtraBars.BarButtonItem();
            this.barChartAppointmentDistributions = new DevExpress.XtraBars.BarButtonItem();
            this.barImportData = new DevExpress.XtraBars.BarButtonItem();
            this.barAddAppointmentTemplate = new DevExpress.XtraBars.BarButtonItem();
            this.barLabels = new DevExpress.XtraBars.BarButtonItem();
            this.barStatuses = new DevExpress.XtraBars.BarButtonItem();
            this.barSynchronizeOutlook = new DevExpress.XtraBars.BarButtonItem();
            this.barClientsList = new DevExpress.XtraBars.BarButtonItem();
            this.barClientBirthdays = new DevExpress.XtraBars.BarButtonItem();
            this.barResourcesList = new DevExpress.XtraBars.BarButtonItem();
            this.barResourceBirthdays = new DevExpress.XtraBars.BarButtonItem();
            this.barAppointmentDetails = new DevExpress.XtraBars.BarButtonItem();
            this.barQuickViewLabel = new DevExpress.XtraBars.BarEditItem();
            this.repositoryComboQuickViewLabelFilter = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.barLabelSubfilterEnabled = new DevExpress.XtraBars.BarCheckItem();
            this.barViewDaily = new DevExpress.XtraBars.BarButtonItem();
            this.rgbiSkins = new DevExpress.XtraBars.RibbonGalleryBarItem();
            this.iPaintStyle = new DevExpress.XtraBars.BarSubItem();
            this.barSaveLayout = new DevExpress.XtraBars.BarButtonItem();
            this.barAppointmentTemplate = new DevExpress.XtraBars.BarButtonItem();
            this.barNewResource = new DevExpress.XtraBars.BarButtonItem();
            this.barRefreshResource = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem5 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem9 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem10 = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonGalleryBarItem1 = new DevExpress.XtraBars.RibbonGalleryBarItem();
            this.barAppointmentsDistribution = new DevExpress.XtraBars.BarButtonItem();
            this.barAutoRefreshStatus = new DevExpress.XtraBars.BarStaticItem();
            this.barTemplatesNavigator = new DevExpress.XtraBars.BarButtonItem();
            this.barQuickViewNavigator = new DevExpress.XtraBars.BarButtonItem();
            this.barLabelsNavigator = new DevExpress.XtraBars.BarButtonItem();
            this.barManageUsers = new DevExpress.XtraBars.BarButtonItem();
            this.barManageGroups = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem4 = new DevExpress.XtraBars.BarButtonItem();
            this.barLogout = new DevExpress.XtraBars.BarButtonItem();
            this.barChangeUserPassword = new DevExpress.XtraBars.BarButtonItem();
            this.barRefreshAllData = new DevExpress.XtraBars.BarButtonItem();
            this.barRegistrationWizard = new DevExpress.XtraBars.BarButtonItem();
            this.barPrintPreviewAppointment = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonGroup3 = new DevExpress.XtraBars.BarButtonGroup();
            this.barDiagnostics = new DevExpress.XtraBars.BarButtonItem();
            this.barGettingStarted = new DevExpress.XtraBars.BarButtonItem();
            this.menuSubscribe = new DevExpress.XtraBars.BarButtonItem();
            this.barAddMobileUser = new DevExpress.XtraBars.BarButtonItem();
            this.barLogin = new DevExpress.XtraBars.BarButtonItem();
            this.barPrintSchedules = new DevExpress.XtraBars.BarButtonItem();
            this.barCarouselView = new DevExpress.XtraBars.BarCheckItem();
            this.barButtonItem12 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem13 = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonMiniToolbar1 = new DevExpress.XtraBars.Ribbon.RibbonMiniToolbar(this.components);
            this.ribbonCategoryQuickView = new DevExpress.XtraBars.Ribbon.RibbonPageCategory();
            this.ribbonPageQuickViewOptions = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup19 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonCategoryTemplates = new DevExpress.XtraBars.Ribbon.RibbonPageCategory();
            this.ribbonPageTemplateOptions = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup4 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonFile = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup13 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupUserSecurity = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup5 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupPrint = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup6 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonEdit = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonClipboard = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup27 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPage6 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup3 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup20 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup21 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageTools = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup26 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupUser = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonCalendar = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup7 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupCalendarGrouping = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupExport = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPage3 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup11 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup17 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonAdministrator = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup8 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup14 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup15 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup24 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup25 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPage7 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup9 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupDiagnostics = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPage5 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup10 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.TestMenuPage = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup16 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonStatusBar1 = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.toolTipController = new DevExpress.Utils.ToolTipController(this.components);
            this.schedulerStorage = new Scheduler.SchedulerStorageEnhanced(this.components);
            this.appointmentBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.resourceBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dockResources = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel2_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.resourcesCheckedListBox = new DevExpress.XtraScheduler.UI.ResourcesCheckedListBoxControl();
            this.dockLabel = new DevExpress.XtraBars.Docking.DockPanel();
            this.controlContainer2 = new DevExpress.XtraBars.Docking.ControlContainer();
            this.checkedListBoxLabels = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.dockQuickView = new DevExpress.XtraBars.Docking.DockPanel();
            this.controlContainer5 = new DevExpress.XtraBars.Docking.ControlContainer();
            this.gridAppointmentList = new DevExpress.XtraGrid.GridControl();
            this.contextQuickView = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.gridAppointmentListView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.appointment_id = new DevExpress.XtraGrid.Columns.GridColumn();
            this.appointment_date = new DevExpress.XtraGrid.Columns.GridColumn();
            this.appointment_start = new DevExpress.XtraGrid.Columns.GridColumn();
            this.appointmentsummary = new DevExpress.XtraGrid.Columns.GridColumn();
            this.appointment_end = new DevExpress.XtraGrid.Columns.GridColumn();
            this.appointment_subject = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTimeEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit();
            this.contextScheduler = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.contextReconnect = new System.Windows.Forms.ToolStripMenuItem();
            this.contextOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.contextLogin = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.contextExit = new System.Windows.Forms.ToolStripMenuItem();
            this.groupAppointment = new DevExpress.XtraEditors.GroupControl();
            this.groupCarousel = new DevExpress.XtraEditors.GroupControl();
            this.appointmentTableAdapter = new Scheduler.SchedulerDataSetTableAdapters.appointmentTableAdapter();
            this.timerRefreshData = new System.Windows.Forms.Timer(this.components);
            this.backgroundRefreshAdapters = new System.ComponentModel.BackgroundWorker();
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.clientTableAdapter = new Scheduler.SchedulerDataSetTableAdapters.clientTableAdapter();
            this.timerProgress = new System.Windows.Forms.Timer(this.components);
            this.barEditItem1 = new DevExpress.XtraBars.BarEditItem();
            this.helpProvider = new System.Windows.Forms.HelpProvider();
            this.dragdropappointmentsTableAdapter = new Scheduler.dsDragDropAppointmentsTableAdapters.dragdropappointmentsTableAdapter();
            this.labelBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.labelTableAdapter = new Scheduler.SchedulerDataSetTableAdapters.labelTableAdapter();
            this.statusBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.statusTableAdapter = new Scheduler.SchedulerDataSetTableAdapters.statusTableAdapter();
            this.ribbonPageGroup18 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.connectionManager1 = new Valrovio.VisualFramework.Components.ConnectionManager(this.components);
            this.registrationManager1 = new Valrovio.VisualFramework.Components.RegistrationManager(this.components);
            this.schedulerDataSetUnfiltered1 = new Scheduler.SchedulerDataSetUnfiltered();
            this.ribbonPageGroup22 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup23 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.timerRefreshInhibitor = new System.Windows.Forms.Timer(this.components);
            this.scheduleTableAdapter = new Scheduler.dsScheduleTableAdapters.ScheduleTableAdapter();
            this.barDeleteSelected = new DevExpress.XtraBars.BarButtonItem();
            this.defaultLookAndFeel1 = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
            this.userLoginManager1 = new Valrovio.VisualFramework.Components.UserLoginManager(this.components);
            this.ribbonPageGroup12 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.menuAdminLogin = new DevExpress.XtraBars.BarButtonItem();
            this.barRefreshData = new DevExpress.XtraBars.BarButtonItem();
            this.groupAdminTools = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.barButtonItem8 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem11 = new DevExpress.XtraBars.BarButtonItem();
            this.alertControlNotify = new DevExpress.XtraBars.Alerter.AlertControl(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.gridCarousel)).BeginInit();
            this.contextCarousel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutCard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_ID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewCard1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpClient)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clientBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.schedulerDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpSearch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEditSearchView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager)).BeginInit();
            this.hideContainerRight.SuspendLayout();
            this.dockTemplates.SuspendLayout();
            this.controlContainer4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdTasks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dragdropappointmentsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsDragDropAppointmentsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsDragDropAppointments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repSpinEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repStatus)).BeginInit();
            this.dockClientSearchResults.SuspendLayout();
            this.controlContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridSearchResults)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.scheduleBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsSchedule)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSearchResults)).BeginInit();
            this.panelUpperRight.SuspendLayout();
            this.dockCalendar.SuspendLayout();
            this.dockPanel1_Container.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateNavigator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.schedulerControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryComboQuickViewLabelFilter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.schedulerStorage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.appointmentBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.resourceBindingSource)).BeginInit();
            this.dockResources.SuspendLayout();
            this.dockPanel2_Container.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.resourcesCheckedListBox)).BeginInit();
            this.dockLabel.SuspendLayout();
            this.controlContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxLabels)).BeginInit();
            this.dockQuickView.SuspendLayout();
            this.controlContainer5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridAppointmentList)).BeginInit();
            this.contextQuickView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridAppointmentListView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTimeEdit1)).BeginInit();
            this.contextScheduler.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupAppointment)).BeginInit();
            this.groupAppointment.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupCarousel)).BeginInit();
            this.groupCarousel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.labelBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.schedulerDataSetUnfiltered1)).BeginInit();
            this.SuspendLayout();
            // 
            // gridCarousel
            // 
            this.gridCarousel.ContextMenuStrip = contextCarousel;
            this.gridCarousel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridCarousel.EmbeddedNavigator.Buttons.Append.Enabled = false;
            this.gridCarousel.EmbeddedNavigator.Buttons.Append.Visible = false;
            this.gridCarousel.EmbeddedNavigator.Buttons.CancelEdit.Enabled = false;
            this.gridCarousel.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
            this.gridCarousel.EmbeddedNavigator.Buttons.Edit.Enabled = false;
            this.gridCarousel.EmbeddedNavigator.Buttons.Edit.Visible = false;
            this.gridCarousel.EmbeddedNavigator.Buttons.EndEdit.Enabled = false;
            this.gridCarousel.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
            this.gridCarousel.EmbeddedNavigator.Buttons.NextPage.Enabled = false;
            this.gridCarousel.EmbeddedNavigator.Buttons.NextPage.Visible = false;
            this.gridCarousel.EmbeddedNavigator.Buttons.PrevPage.Enabled = false;
            this.gridCarousel.EmbeddedNavigator.Buttons.PrevPage.Visible = false;
            this.gridCarousel.EmbeddedNavigator.Buttons.Remove.Enabled = false;
            this.gridCarousel.EmbeddedNavigator.Buttons.Remove.Visible = false;
            this.gridCarousel.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gridCarousel.EmbeddedNavigator.TextStringFormat = "Appointment {0} of {1}";
            this.gridCarousel.Location = new System.Drawing.Point(2, 24);
            this.gridCarousel.MainView = this.layoutCard;
            this.gridCarousel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gridCarousel.Name = "gridCarousel";
            this.gridCarousel.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemMemoEdit1});
            this.gridCarousel.Size = new System.Drawing.Size(969, 692);
            this.gridCarousel.TabIndex = 6;
            this.gridCarousel.UseEmbeddedNavigator = true;
            this.gridCarousel.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.layoutCard});
            this.gridCarousel.Visible = false;
            this.gridCarousel.VisibleChanged += new System.EventHandler(this.gridCarousel_VisibleChanged);
            this.gridCarousel.Paint += new System.Windows.Forms.PaintEventHandler(this.gridCarousel_Paint);
            this.gridCarousel.Enter += new System.EventHandler(this.gridCarousel_Enter);
            this.gridCarousel.MouseHover += new System.EventHandler(this.gridCarousel_MouseHover);
            // 
            // contextCarousel
            // 
            this.contextCarousel.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.contextCarousel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripCarouselOpenAppointment,
            this.gotoAppointmentToolStripMenuItem});
            this.contextCarousel.Name = "contextQuickView";
            this.contextCarousel.ShowImageMargin = false;
            this.contextCarousel.Size = new System.Drawing.Size(191, 52);
            // 
            // toolStripCarouselOpenAppointment
            // 
            this.toolStripCarouselOpenAppointment.Name = "toolStripCarouselOpenAppointment";
            this.toolStripCarouselOpenAppointment.Size = new System.Drawing.Size(190, 24);
            this.toolStripCarouselOpenAppointment.Text = "Open Appointment...";
            this.toolStripCarouselOpenAppointment.Click += new System.EventHandler(this.toolStripCarouselOpenAppointment_Click);
            // 
            // gotoAppointmentToolStripMenuItem
            // 
            this.gotoAppointmentToolStripMenuItem.Name = "gotoAppointmentToolStripMenuItem";
            this.gotoAppointmentToolStripMenuItem.Size = new System.Drawing.Size(190, 24);
            this.gotoAppointmentToolStripMenuItem.Text = "Goto Appointment";
            this.gotoAppointmentToolStripMenuItem.Click += new System.EventHandler(this.gotoAppointmentToolStripMenuItem_Click);
            // 
            // layoutCard
            // 
            this.layoutCard.Appearance.Card.Options.UseImage = true;
            this.layoutCard.Appearance.ViewBackground.BackColor = System.Drawing.Color.Black;
            this.layoutCard.Appearance.ViewBackground.Options.UseBackColor = true;
            this.layoutCard.CardCaptionFormat = "Appointment {0} of {1}";
            this.layoutCard.CardMinSize = new System.Drawing.Size(402, 252);
            this.layoutCard.Columns.AddRange(new DevExpress.XtraGrid.Columns.LayoutViewColumn[] {
            this.Subject,
            this.Start,
            this.End,
            this.Duration,
            this.Description,
            this.ID,
            this.Resource,
            this.Client,
            this.UniqueIdentifierCarousel});
            this.layoutCard.GridControl = this.gridCarousel;
            this.layoutCard.HiddenItems.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutViewField22});
            this.layoutCard.Name = "layoutCard";
            this.layoutCard.OptionsCarouselMode.BottomCardAlphaLevel = 0.1F;
            this.layoutCard.OptionsCarouselMode.BottomCardScale = 0.6F;
            this.layoutCard.OptionsCarouselMode.CardCount = 10;
            this.layoutCard.OptionsCarouselMode.FrameDelay = 13000;
            this.layoutCard.OptionsCarouselMode.PitchAngle = 1.3F;
            this.layoutCard.OptionsCarouselMode.RollAngle = 3.14F;
            this.layoutCard.OptionsCustomization.AllowSort = false;
            this.layoutCard.TemplateCard = this.layoutViewCard1;
            this.layoutCard.CustomCardCaptionImage += new DevExpress.XtraGrid.Views.Layout.Events.LayoutViewCardCaptionImageEventHandler(this.layoutCard_CustomCardCaptionImage);
            this.layoutCard.RowCountChanged += new System.EventHandler(this.layoutCard_RowCountChanged);
            // 
            // Subject
            // 
            this.Subject.Caption = "Subject";
            this.Subject.FieldName = "Subject";
            this.Subject.LayoutViewField = this.layoutViewField16;
            this.Subject.Name = "Subject";
            this.Subject.OptionsColumn.AllowEdit = false;
            this.Subject.UnboundType = DevExpress.Data.UnboundColumnType.String;
            // 
            // layoutViewField16
            // 
            this.layoutViewField16.EditorPreferredWidth = 306;
            this.layoutViewField16.Location = new System.Drawing.Point(0, 0);
            this.layoutViewField16.Name = "layoutViewField16";
            this.layoutViewField16.Size = new System.Drawing.Size(379, 27);
            this.layoutViewField16.TextSize = new System.Drawing.Size(68, 16);
            // 
            // Start
            // 
            this.Start.Caption = "Start";
            this.Start.FieldName = "Start";
            this.Start.LayoutViewField = this.layoutViewField15;
            this.Start.Name = "Start";
            this.Start.OptionsColumn.AllowEdit = false;
            this.Start.UnboundType = DevExpress.Data.UnboundColumnType.DateTime;
            // 
            // layoutViewField15
            // 
            this.layoutViewField15.EditorPreferredWidth = 115;
            this.layoutViewField15.Location = new System.Drawing.Point(0, 54);
            this.layoutViewField15.Name = "layoutViewField15";
            this.layoutViewField15.Size = new System.Drawing.Size(188, 27);
            this.layoutViewField15.TextSize = new System.Drawing.Size(68, 16);
            // 
            // End
            // 
            this.End.Caption = "End";
            this.End.FieldName = "End";
            this.End.LayoutViewField = this.layoutViewField18;
            this.End.Name = "End";
            this.End.OptionsColumn.AllowEdit = false;
            this.End.UnboundType = DevExpress.Data.UnboundColumnType.DateTime;
            // 
            // layoutViewField18
            // 
            this.layoutViewField18.EditorPreferredWidth = 118;
            this.layoutViewField18.Location = new System.Drawing.Point(188, 54);
            this.layoutViewField18.Name = "layoutViewField18";
            this.layoutViewField18.Size = new System.Drawing.Size(191, 27);
            this.layoutViewField18.TextSize = new System.Drawing.Size(68, 16);
            // 
            // Duration
            // 
            this.Duration.Caption = "Duration";
            this.Duration.FieldName = "Duration";
            this.Duration.LayoutViewField = this.layoutViewField21;
            this.Duration.Name = "Duration";
            this.Duration.OptionsColumn.AllowEdit = false;
            this.Duration.UnboundType = DevExpress.Data.UnboundColumnType.String;
            // 
            // layoutViewField21
            // 
            this.layoutViewField21.EditorPreferredWidth = 306;
            this.layoutViewField21.Location = new System.Drawing.Point(0, 81);
            this.layoutViewField21.Name = "layoutViewField21";
            this.layoutViewField21.Size = new System.Drawing.Size(379, 27);
            this.layoutViewField21.TextSize = new System.Drawing.Size(68, 16);
            // 
            // Description
            // 
            this.Description.AppearanceCell.Options.UseTextOptions = true;
            this.Description.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.Description.Caption = "Description";
            this.Description.ColumnEdit = this.repositoryItemMemoEdit1;
            this.Description.FieldName = "Description";
            this.Description.LayoutViewField = this.layoutViewField17;
            this.Description.Name = "Description";
            this.Description.UnboundType = DevExpress.Data.UnboundColumnType.String;
            // 
            // repositoryItemMemoEdit1
            // 
            this.repositoryItemMemoEdit1.LinesCount = 10;
            this.repositoryItemMemoEdit1.Name = "repositoryItemMemoEdit1";
            this.repositoryItemMemoEdit1.ReadOnly = true;
            // 
            // layoutViewField17
            // 
            this.layoutViewField17.EditorPreferredWidth = 368;
            this.layoutViewField17.Location = new System.Drawing.Point(0, 135);
            this.layoutViewField17.MinSize = new System.Drawing.Size(379, 120);
            this.layoutViewField17.Name = "layoutViewField17";
            this.layoutViewField17.Size = new System.Drawing.Size(379, 120);
            this.layoutViewField17.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutViewField17.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutViewField17.TextSize = new System.Drawing.Size(68, 16);
            // 
            // ID
            // 
            this.ID.Caption = "ID";
            this.ID.FieldName = "ID";
            this.ID.LayoutViewField = this.layoutViewField_ID;
            this.ID.Name = "ID";
            this.ID.UnboundType = DevExpress.Data.UnboundColumnType.Integer;
            // 
            // layoutViewField_ID
            // 
            this.layoutViewField_ID.EditorPreferredWidth = 312;
            this.layoutViewField_ID.Location = new System.Drawing.Point(0, 0);
            this.layoutViewField_ID.Name = "layoutViewField_ID";
            this.layoutViewField_ID.Size = new System.Drawing.Size(379, 351);
            this.layoutViewField_ID.TextSize = new System.Drawing.Size(57, 20);
            this.layoutViewField_ID.TextToControlDistance = 5;
            // 
            // Resource
            // 
            this.Resource.Caption = "Resource";
            this.Resource.FieldName = "Resource";
            this.Resource.LayoutViewField = this.layoutViewField19;
            this.Resource.Name = "Resource";
            this.Resource.OptionsColumn.AllowEdit = false;
            this.Resource.UnboundType = DevExpress.Data.UnboundColumnType.String;
            // 
            // layoutViewField19
            // 
            this.layoutViewField19.EditorPreferredWidth = 306;
            this.layoutViewField19.Location = new System.Drawing.Point(0, 108);
            this.layoutViewField19.Name = "layoutViewField19";
            this.layoutViewField19.Size = new System.Drawing.Size(379, 27);
            this.layoutViewField19.TextSize = new System.Drawing.Size(68, 16);
            // 
            // Client
            // 
            this.Client.Caption = "Client";
            this.Client.FieldName = "Client";
            this.Client.LayoutViewField = this.layoutViewField20;
            this.Client.Name = "Client";
            this.Client.OptionsColumn.AllowEdit = false;
            this.Client.UnboundType = DevExpress.Data.UnboundColumnType.String;
            // 
            // layoutViewField20
            // 
            this.layoutViewField20.EditorPreferredWidth = 306;
            this.layoutViewField20.Location = new System.Drawing.Point(0, 27);
            this.layoutViewField20.Name = "layoutViewField20";
            this.layoutViewField20.Size = new System.Drawing.Size(379, 27);
            this.layoutViewField20.TextSize = new System.Drawing.Size(68, 16);
            // 
            // UniqueIdentifierCarousel
            // 
            this.UniqueIdentifierCarousel.Caption = "UniqueIdentifier";
            this.UniqueIdentifierCarousel.FieldName = "UniqueIdentifierCarousel";
            this.UniqueIdentifierCarousel.LayoutViewField = this.layoutViewField22;
            this.UniqueIdentifierCarousel.Name = "UniqueIdentifierCarousel";
            // 
            // layoutViewField22
            // 
            this.layoutViewField22.EditorPreferredWidth = 20;
            this.layoutViewField22.Location = new System.Drawing.Point(0, 0);
            this.layoutViewField22.Name = "layoutViewField22";
            this.layoutViewField22.Size = new System.Drawing.Size(379, 351);
            this.layoutViewField22.TextSize = new System.Drawing.Size(81, 20);
            this.layoutViewField22.TextToControlDistance = 5;
            // 
            // layoutViewCard1
            // 
            this.layoutViewCard1.CustomizationFormText = "layoutViewCard2";
            this.layoutViewCard1.ExpandButtonLocation = DevExpress.Utils.GroupElementLocation.AfterText;
            this.layoutViewCard1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutViewField15,
            this.layoutViewField17,
            this.layoutViewField18,
            this.layoutViewField19,
            this.layoutViewField20,
            this.layoutViewField21,
            this.layoutViewField16});
            this.layoutViewCard1.Name = "layoutViewTemplateCard";
            this.layoutViewCard1.Text = "TemplateCard";
            // 
            // repositoryItemProgressBar
            // 
            this.repositoryItemProgressBar.Name = "repositoryItemProgressBar";
            this.repositoryItemProgressBar.Step = 5;
            // 
            // repositoryItemGridLookUpClient
            // 
            this.repositoryItemGridLookUpClient.AutoHeight = false;
            this.repositoryItemGridLookUpClient.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "Choose a client to display appointments", null, null, true),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "Refresh Search By Client Dropdown", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, ((System.Drawing.Image)(resources.GetObject("repositoryItemGridLookUpClient.Buttons"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, "Refresh Client Search Dropdown", null, null, false)});
            this.repositoryItemGridLookUpClient.DataSource = this.clientBindingSource;
            this.repositoryItemGridLookUpClient.DisplayMember = "client_name";
            this.repositoryItemGridLookUpClient.ImmediatePopup = true;
            this.repositoryItemGridLookUpClient.Name = "repositoryItemGridLookUpClient";
            this.repositoryItemGridLookUpClient.NullText = "";
            this.repositoryItemGridLookUpClient.PopupFormMinSize = new System.Drawing.Size(600, 0);
            this.repositoryItemGridLookUpClient.ValidateOnEnterKey = true;
            this.repositoryItemGridLookUpClient.ValueMember = "client_id";
            this.repositoryItemGridLookUpClient.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repositoryItemGridLookUpClient_ButtonClick_1);
            // 
            // clientBindingSource
            // 
            this.clientBindingSource.DataMember = "client";
            this.clientBindingSource.DataSource = this.schedulerDataSet;
            // 
            // schedulerDataSet
            // 
            this.schedulerDataSet.DataSetName = "SchedulerDataSet";
            this.schedulerDataSet.EnforceConstraints = false;
            this.schedulerDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // menuFile
            // 
            this.menuFile.Caption = "File";
            this.menuFile.Id = 3;
            this.menuFile.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.menuNewAppointment, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuNewRecurringAppointment),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuPrintPreview),
            new DevExpress.XtraBars.LinkPersistInfo(this.barConnectServer, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuExit, true)});
            this.menuFile.Name = "menuFile";
            // 
            // menuNewAppointment
            // 
            this.menuNewAppointment.Caption = "New Appointment...";
            this.menuNewAppointment.Glyph = ((System.Drawing.Image)(resources.GetObject("menuNewAppointment.Glyph")));
            this.menuNewAppointment.Id = 85;
            this.menuNewAppointment.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.N | System.Windows.Forms.Keys.Control));
            this.menuNewAppointment.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("menuNewAppointment.LargeGlyph")));
            this.menuNewAppointment.Name = "menuNewAppointment";
            this.menuNewAppointment.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuNewAppointment_ItemClick);
            // 
            // menuNewRecurringAppointment
            // 
            this.menuNewRecurringAppointment.Caption = "New Recurring Appointment...";
            this.menuNewRecurringAppointment.Glyph = ((System.Drawing.Image)(resources.GetObject("menuNewRecurringAppointment.Glyph")));
            this.menuNewRecurringAppointment.Id = 131;
            this.menuNewRecurringAppointment.Name = "menuNewRecurringAppointment";
            this.menuNewRecurringAppointment.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuNewRecurringAppointment_ItemClick);
            // 
            // menuPrintPreview
            // 
            this.menuPrintPreview.Caption = "Print Calendars...";
            this.menuPrintPreview.Glyph = ((System.Drawing.Image)(resources.GetObject("menuPrintPreview.Glyph")));
            this.menuPrintPreview.Id = 123;
            this.menuPrintPreview.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("menuPrintPreview.LargeGlyph")));
            this.menuPrintPreview.Name = "menuPrintPreview";
            this.menuPrintPreview.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.menuPrintPreview.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuPrintPreview_ItemClick);
            // 
            // barConnectServer
            // 
            this.barConnectServer.Caption = "Account Login...";
            this.barConnectServer.Glyph = ((System.Drawing.Image)(resources.GetObject("barConnectServer.Glyph")));
            this.barConnectServer.Id = 86;
            this.barConnectServer.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("barConnectServer.LargeGlyph")));
            this.barConnectServer.Name = "barConnectServer";
            this.barConnectServer.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuConnect_ItemClick);
            // 
            // menuExit
            // 
            this.menuExit.Caption = "Exit";
            this.menuExit.Glyph = ((System.Drawing.Image)(resources.GetObject("menuExit.Glyph")));
            this.menuExit.Id = 82;
            this.menuExit.Name = "menuExit";
            this.menuExit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuExit_ItemClick);
            // 
            // menuEdit
            // 
            this.menuEdit.Caption = "Edit";
            this.menuEdit.Id = 4;
            this.menuEdit.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.menuCut, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuCopy),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuPaste),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuSelectAllAppointments, true)});
            this.menuEdit.Name = "menuEdit";
            // 
            // menuCut
            // 
            this.menuCut.Caption = "Cut";
            this.menuCut.Glyph = ((System.Drawing.Image)(resources.GetObject("menuCut.Glyph")));
            this.menuCut.Id = 157;
            this.menuCut.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.X | System.Windows.Forms.Keys.Control));
            this.menuCut.Name = "menuCut";
            this.menuCut.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuCut_ItemClick);
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
        }
    }
}
