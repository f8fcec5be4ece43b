/*
 * Holds the state of the scheduler's main ribbon window. This includes flags that gate loading and
 * refreshing, a load marker for each kind of data, the day counts for the appointment cache, and
 * the database and settings handles. It also holds the clipboard and drag-and-drop holders,
 * timers, and the designer-created controls, typed data sets, table adapters and binding sources.
 * Only field initializers run here, so any field without one starts at the language default:
 * false, 0, null, or DateTime.MinValue. The two permission tables are static, so every frmMain
 * instance in the process shares one copy of each.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Configuration;
using System.Windows.Forms;
using System.Threading;
using System.Data.SqlClient;
using System.Resources;

using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.UI;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraLayout;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraReports.UI;
using DevExpress.XtraVerticalGrid.Rows;
using DevExpress.Xpo;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Alerter;
using Valrovio.Framework.Diagnostics;
using DevExpress.XtraPivotGrid;



namespace Scheduler
{
using Valrovio.VisualFramework.Configuration;
    public partial class frmMain : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        #region Fields.Globals.
        /// <summary>
        /// Marked volatile, so a write made on one thread is seen by a read on another without a
        /// stale cached value. Volatile only orders and publishes single reads and writes. A test
        /// followed by a set is still two steps, and two threads can both read false before either
        /// writes true. Starts false.
        /// </summary>
        volatile bool _bVisibleIntervalChanging = false;
        /// <summary>
        /// Volatile like the flag above, with the same single-read, single-write guarantee and no
        /// atomic test-and-set. Starts false.
        /// </summary>
        volatile bool _bRefreshSchedulerStorageAppointments = false;
        /// <summary>
        /// Third volatile flag of the group. It starts false, so a newly built form reads as not
        /// loading until other code sets it.
        /// </summary>
        volatile bool _bDataLoading = false;

	    /// <summary>
	    /// Static, so this table belongs to the type rather than to one window: every frmMain
	    /// instance reads and writes the same object for the life of the process. It stays null
	    /// until assigned, so readers must handle null. DataTable allows concurrent reads but not a
	    /// write alongside other access, so filling it while another thread reads needs outside
	    /// coordination.
	    /// </summary>
	    private static System.Data.DataTable dtResourcePermissions;
        /// <summary>
        /// Shares the static, process-wide lifetime and the null starting value of the table above,
        /// with the same threading rule for writes.
        /// </summary>
        private static System.Data.DataTable dtSystemPermissions;

        /// <summary>
        /// Not volatile, unlike the three flags at the top of the class. It starts false, so
        /// nothing is forced until code sets it to true.
        /// </summary>
        private bool _bForceRefresh = false;

        /// <summary>
        /// Plain bool starting false. Being an ordinary field, it gives no visibility guarantee if
        /// another thread reads it while it changes.
        /// </summary>
        bool _bFormLocked = false;



        #region Connection.
        // Database connection attributes.
        System.Data.SqlClient.SqlConnection sqlconn;

        // App Setting attributes.
        Valrovio.Framework.Configuration.XMLAppSettings xmlappsettings;

        // App Setting attributes.
        Valrovio.Framework.Configuration.DBAppSettings dbappsettings;


        #endregion Connection.


        #region Logging and Refresh Screen.

        // Tracer attribute.
        Logger logger;

        // Stop watch for form refresh
        System.Diagnostics.Stopwatch _refreshsw = null;



        #endregion Logging and Refresh Screen.


        #region Tickle Status.

        /// <summary>
        /// Enum members without explicit values take 0 to 3 in declaration order: newdata 0, remote
        /// 1, synching 2, synced 3. An uninitialised field of this type, or
        /// default(DataLoadingStatus), is therefore newdata, not remote.
        /// </summary>
        enum DataLoadingStatus
        {
            /// <summary>
            /// Value 0, the default of the enum, so any marker that was never assigned reads as
            /// this state.
            /// </summary>
            newdata,
            remote,
            synching,
            /// <summary>
            /// Value 3, the last member. Ordinal comparisons such as greater-than rely on this
            /// declaration order, and reordering the members would change them.
            /// </summary>
            synced
        }
        /// <summary>
        /// The six markers below are explicitly set to remote (1) rather than left at the enum
        /// default newdata (0). A freshly created form therefore reports every kind of data in the
        /// remote state until other code moves a marker to another member.
        /// </summary>
        DataLoadingStatus _AppointmentCacheDataLoaded = DataLoadingStatus.remote;
        DataLoadingStatus _ResourceDataLoaded         = DataLoadingStatus.remote;
        DataLoadingStatus _ClientDataLoaded           = DataLoadingStatus.remote;
        DataLoadingStatus _AppoinmentTemplatesDataLoaded = DataLoadingStatus.remote;
        DataLoadingStatus _StatusDataLoaded           = DataLoadingStatus.remote;
        /// <summary>
        /// Last of the six markers, initialised to remote like the rest. None of them is volatile.
        /// </summary>
        DataLoadingStatus _LabelDataLoaded            = DataLoadingStatus.remote;

        #endregion Tickle Status.


        #region Appointment Cache Days.

        /// <summary>
        /// Plain int, 0 until assigned. If it is passed to DateTime.AddDays it is widened to
        /// double, and a negative count moves the date backwards instead of throwing.
        /// </summary>
        int _daysEndCache;

        /// <summary>
        /// Paired with the field above and also 0 until assigned. With both at 0, any span built by
        /// adding and subtracting these counts from one date has zero width.
        /// </summary>
        int _daysStartCache;

        #endregion Appointment Cache Days.


        #region Clipboard (Copy & Paste)
        // Cut Copy Paste Clipboard.
        string m_ClipboardType;
        #endregion Clipboard (Copy & Paste)


        #endregion Fields.Globals.


        #region Fields.
        /// <summary>
        /// System.Threading.Timer runs its callback on a thread-pool thread, not the UI thread, so
        /// the callback must reach controls through Invoke or BeginInvoke. Keeping the timer in
        /// this field keeps it referenced and able to fire. It stays null until created, and after
        /// Dispose it stops firing.
        /// </summary>
        private System.Threading.Timer visibleIntervalChangingTimer;
        /// <summary>
        /// Starts false. It is not volatile, so it suits only code that reads and writes it on one
        /// thread.
        /// </summary>
        private bool bAutoRefreshTimerEnabled = false;
        /// <summary>
        /// Non-generic Hashtable: keys and values are typed object, so value-type entries are boxed
        /// and reads need a cast. A missing key returns null rather than throwing, and adding a
        /// duplicate key with Add throws ArgumentException. It stays null until constructed.
        /// </summary>
        private Hashtable hashTableUpdateResults;
        /// <summary>
        /// Int starting at 0. A progress bar editor clamps or rejects values outside its Minimum
        /// and Maximum, so this value is expected to stay in that range before being shown.
        /// </summary>
        private int nProgress;
        /// <summary>
        /// DateTime is a value type, so this field is never null. Until assigned it holds
        /// DateTime.MinValue, the earliest representable instant, so any comparison or subtraction
        /// against it before assignment works on that value.
        /// </summary>
        private DateTime dtStartDrop;
        /// <summary>
        /// Holds a reference, not a snapshot, and starts null. Later changes made to the same
        /// appointment object elsewhere are visible through this field until it is replaced.
        /// </summary>
        private Appointment m_ClipboardAppointment = null;

        #region Hit.info.
        /// <summary>
        /// GridHitInfo describes what lies at a point in a GridView: the row handle, the column and
        /// the kind of area hit. It starts null, so code must check it before reading those
        /// members.
        /// </summary>
        DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo downHitInfo = null;
        #endregion Hit.info.

        /// <summary>
        /// Starts null until constructed.
        /// </summary>
        XMLControlPersistence xmlcontrolpersistence;

        // "Clients" xpo data source.
        XPServerCollectionSource xpServerCollectionSourceClients;

        // Result dataset for search.
        System.Data.DataTable dataTableSearch;

        // Form state (needed becasue on shuttdown Enum is set to Minimized).
        System.Windows.Forms.FormWindowState LastFormState;

        // disable quick view if true.
        bool m_bDisableQuickView=false;

        // Delay timer.
        System.Threading.Timer resourcedelaytimer;

        /// <summary>
        /// Plain bool starting false. It is not volatile, unlike the first three flags, even though
        /// it sits beside a System.Threading.Timer whose callback runs on a pool thread.
        /// </summary>
        bool _bCheckingResources;


        /// <summary>
        /// Drag and Drop appointment (doesn't delete the source, does a copy).
        /// </summary>
        private DevExpress.XtraScheduler.Appointment appointmenttocopy = null;

        /// <summary>
        /// DataTable owned by the form, null until built. Columns and rows must exist before any
        /// control is bound to it.
        /// </summary>
        private DataTable dataTableCarousel;

        /// <summary>
        /// Null until a frmClients window is created. A closed or disposed form keeps its non-null
        /// reference, so reuse must check IsDisposed as well as null.
        /// </summary>
        private Scheduler.frmClients frmClients = null;

        #endregion Fields.

        #region Designer fields.
        /// <summary>
        /// Designer container. Components added to it are disposed when the container itself is
        /// disposed, which is how the non-visual timers, adapters and managers below get released.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraBars.BarStaticItem barStaticItem2;
        private DevExpress.XtraBars.BarStaticItem barStaticItem1;
        private DevExpress.XtraBars.Docking.DockManager dockManager;
        private DevExpress.XtraBars.Docking.DockPanel dockResources;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel2_Container;
        private DevExpress.XtraBars.Docking.DockPanel dockCalendar;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
        private DevExpress.XtraBars.BarSubItem barSubItem1;
        private DevExpress.XtraBars.BarSubItem menuFile;
        private DevExpress.XtraBars.BarSubItem menuEdit;
        private DevExpress.XtraBars.BarSubItem menuView;
        private DevExpress.XtraBars.BarSubItem menuHelpMenu;
        private DevExpress.XtraBars.BarLargeButtonItem barLargeButtonItem1;
        private DevExpress.XtraScheduler.DateNavigator dateNavigator;
        private DevExpress.XtraScheduler.UI.ResourcesCheckedListBoxControl resourcesCheckedListBox;
        private DevExpress.XtraScheduler.SchedulerControl schedulerControl;
        /// <summary>
        /// Appointment storage for schedulerControl. The scheduler shows only what this storage
        /// holds, so refreshing the view means refreshing the storage's appointments and resources.
        /// </summary>
        private SchedulerStorageEnhanced schedulerStorage;
        private DevExpress.XtraBars.BarStaticItem barStatusPanel;
        private System.Windows.Forms.BindingSource appointmentBindingSource;
        /// <summary>
        /// Typed table adapter for the appointment table of schedulerDataSet. It copies rows
        /// between the database and that data set through its Fill and Update methods.
        /// </summary>
        private Scheduler.SchedulerDataSetTableAdapters.appointmentTableAdapter appointmentTableAdapter;
        private System.Windows.Forms.BindingSource resourceBindingSource;
        private DevExpress.XtraBars.BarLargeButtonItem barLargeButtonItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarButtonItem barRefresh;
        private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel;
        /// <summary>
        /// System.Windows.Forms.Timer raises Tick through the message loop on the UI thread, so
        /// handlers may touch controls directly. While a handler or any other UI work blocks the
        /// loop, no further Tick is raised.
        /// </summary>
        private System.Windows.Forms.Timer timerRefreshData;
        private DevExpress.XtraBars.BarButtonItem barAutoRefresh;
        private DevExpress.Utils.ToolTipController toolTipController;
        private DevExpress.XtraBars.BarButtonItem barWorkWeekView;
        private DevExpress.XtraBars.BarButtonItem barWeekView;
        private DevExpress.XtraBars.BarButtonItem barMonthView;
        private DevExpress.XtraBars.BarButtonItem barRefreshResources;
        private DevExpress.XtraBars.BarLargeButtonItem barLargeButtonItem3;
        private DevExpress.XtraBars.BarButtonItem barClose;
        private DevExpress.XtraBars.BarButtonItem barNewAppointment;
        /// <summary>
        /// BackgroundWorker runs DoWork on a thread-pool thread. ProgressChanged and
        /// RunWorkerCompleted are raised on the thread that called RunWorkerAsync when that thread
        /// has a WinForms synchronization context. Calling RunWorkerAsync while IsBusy is true
        /// throws InvalidOperationException, and an exception in DoWork surfaces through the Error
        /// property of the completion arguments.
        /// </summary>
        private System.ComponentModel.BackgroundWorker backgroundRefreshAdapters;
        /// <summary>
        /// Public, unlike the other designer fields, so code outside the form can read and fill
        /// this typed data set directly.
        /// </summary>
        public SchedulerDataSet schedulerDataSet;
        private DevExpress.XtraBars.BarSubItem barSubItem6;
        private DevExpress.XtraBars.BarStaticItem barStaticItem4;
        private DevExpress.XtraBars.BarLinkContainerItem barLinkContainerItem1;
        private DevExpress.XtraBars.BarSubItem barSubItem7;
        /// <summary>
        /// A NotifyIcon stays in the notification area while Visible is true. It is removed when
        /// hidden or disposed.
        /// </summary>
        private System.Windows.Forms.NotifyIcon notifyIcon;
        private System.Windows.Forms.ContextMenuStrip contextScheduler;
        private System.Windows.Forms.ToolStripMenuItem contextAbout;
        private System.Windows.Forms.ToolStripMenuItem contextReconnect;
        private System.Windows.Forms.ToolStripMenuItem contextOpen;
        private System.Windows.Forms.ToolStripMenuItem contextExit;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        /// <summary>
        /// Bar editor whose look and behaviour come from the repository item assigned to its Edit
        /// property. Its current value is read from EditValue.
        /// </summary>
        private DevExpress.XtraBars.BarEditItem barEditSearch;
        private System.Windows.Forms.BindingSource clientBindingSource;
        private Scheduler.SchedulerDataSetTableAdapters.clientTableAdapter clientTableAdapter;
        private DevExpress.XtraBars.Docking.DockPanel dockClientSearchResults;
        private DevExpress.XtraBars.Docking.ControlContainer controlContainer3;
        private DevExpress.XtraBars.BarLinkContainerItem barLinkContainerItem2;
        private DevExpress.XtraBars.BarListItem barSearchDates;
        private DevExpress.XtraGrid.GridControl gridSearchResults;
        /// <summary>
        /// Main view of gridSearchResults; the column fields below it belong to this view.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewSearchResults;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraGrid.Columns.GridColumn gridStartTime;
        private DevExpress.XtraGrid.Columns.GridColumn gridEndTime;
        private DevExpress.XtraGrid.Columns.GridColumn gridSubject;
        private DevExpress.XtraGrid.Columns.GridColumn gridLocation;
        private DevExpress.XtraGrid.Columns.GridColumn gridAppointmentID;
        private DevExpress.XtraGrid.Columns.GridColumn gridResourceName;
        private DevExpress.XtraEditors.GroupControl groupAppointment;
        private DevExpress.XtraBars.BarEditItem barEditProgress;
        /// <summary>
        /// Second WinForms timer. Like timerRefreshData it ticks on the UI thread, which makes it
        /// suitable for updating the progress bar items directly.
        /// </summary>
        private System.Windows.Forms.Timer timerProgress;
        private DevExpress.XtraBars.BarEditItem barProgressBar;
        private DevExpress.XtraBars.BarStaticItem barSpring;
        private DevExpress.XtraBars.BarButtonItem barGroupByResource;
        private DevExpress.XtraBars.BarButtonItem barGroupByCalendar;
        private DevExpress.XtraBars.BarButtonItem barGroupByNone;
        private DevExpress.XtraBars.BarStaticItem barDataChanges;
        private DevExpress.XtraBars.BarStaticItem barSpringer;
        private DevExpress.XtraBars.BarSubItem menuRegister;
        private DevExpress.XtraBars.BarSubItem menuTools;
        private DevExpress.XtraBars.BarButtonItem barHelp;
        private DevExpress.XtraBars.BarButtonItem menuExit;
        private DevExpress.XtraBars.BarButtonItem menuNewAppointment;
        private DevExpress.XtraBars.BarButtonItem barConnectServer;
        private DevExpress.XtraBars.BarButtonItem menuDayView;
        private DevExpress.XtraBars.BarButtonItem menuWorkWeekView;
        private DevExpress.XtraBars.BarButtonItem menuWeekView;
        private DevExpress.XtraBars.BarButtonItem menuMonthView;
        private DevExpress.XtraBars.BarButtonItem menuPreferences;
        private DevExpress.XtraBars.BarButtonItem menuRegisterTrial;
        private DevExpress.XtraBars.BarButtonItem menuHelp;
        private DevExpress.XtraBars.BarButtonItem menuBuyNow;
        private DevExpress.XtraBars.BarButtonItem menuAbout;
        private DevExpress.XtraBars.BarButtonItem menuGroupByNone;
        private DevExpress.XtraBars.BarButtonItem menuGroupByResource;
        private DevExpress.XtraBars.BarButtonItem menuGroupByCalendar;
        private DevExpress.XtraBars.BarButtonItem barConnectToServer;
        private DevExpress.XtraBars.BarSubItem menuCalendar;
        private DevExpress.XtraBars.BarButtonItem menuResourceListNav;
        private DevExpress.XtraBars.BarButtonItem menuCalendarNav;
        private DevExpress.XtraBars.BarButtonItem menuSearchNav;
        private DevExpress.XtraBars.BarSubItem menuClients;
        private DevExpress.XtraBars.BarButtonItem barAddResource;
        private DevExpress.XtraBars.BarButtonItem barAddClient;
        private DevExpress.XtraBars.BarButtonItem menuSelectAllAppointments;
        private DevExpress.XtraBars.BarButtonItem barSelectAllAppointments;
        private DevExpress.XtraBars.BarButtonItem menuAddClient;
        private DevExpress.XtraBars.BarButtonItem menuPrintPreview;
        private DevExpress.XtraBars.BarButtonItem barPrintPreview;
        private DevExpress.XtraBars.BarButtonItem barPrint;
        private DevExpress.XtraBars.BarButtonItem barPageSetup;
        private DevExpress.XtraBars.BarButtonItem menuBackup;
        private DevExpress.XtraBars.BarButtonItem menuClientsForm;
        private DevExpress.XtraBars.BarButtonItem menuNewRecurringAppointment;
        private DevExpress.XtraBars.BarButtonItem menuRestoreDefaultLayout;
        private DevExpress.XtraBars.BarButtonItem menuResourcesForm;
        private DevExpress.XtraBars.BarCheckItem barCheckItem1;
        private DevExpress.XtraBars.BarCheckItem barCheckItem2;
        private DevExpress.XtraBars.BarCheckItem barCheckItem3;
        private DevExpress.XtraBars.BarSubItem barSubItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarSubItem menuLogin;
        private DevExpress.XtraBars.BarEditItem barEditItem1;
        private DevExpress.XtraBars.BarButtonItem menuChangeAdminPassword;
        private DevExpress.XtraBars.BarButtonItem menuRefreshClient;
        private DevExpress.XtraBars.BarButtonItem barRefreshClient;
        private DevExpress.XtraBars.BarButtonItem barReconnect1;
        private DevExpress.XtraBars.BarButtonItem menuCut;
        private DevExpress.XtraBars.BarButtonItem menuPaste;
        private DevExpress.XtraBars.BarButtonItem menuCopy;
        private DevExpress.XtraBars.BarButtonItem barCut;
        private DevExpress.XtraBars.BarButtonItem barCopy;
        private DevExpress.XtraBars.BarButtonItem barPaste;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private DevExpress.XtraGrid.Columns.GridColumn gridClientName;
        private DevExpress.XtraBars.BarButtonItem menuSupportForum;
        private DevExpress.XtraBars.BarButtonItem menuRequestFeatures;
        private System.Windows.Forms.HelpProvider helpProvider;
        private DevExpress.XtraBars.BarButtonItem barCalendarPrintPreview;
        private DevExpress.XtraBars.BarSubItem menuReports;
        private DevExpress.XtraBars.BarButtonItem barSchedulesByClient;
        private DevExpress.XtraBars.BarButtonItem barSchedulesByResource;
        private DevExpress.XtraBars.BarButtonItem barSchedulesByNone;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl1;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonCalendar;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup3;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup5;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup7;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup8;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup9;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup10;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar1;
        /// <summary>
        /// Repository items hold editor settings that every bar item or grid cell using them
        /// shares, so changing a property here changes every place that shows it.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar repositoryItemProgressBar;
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit repositoryItemGridLookUpClient;
        private DevExpress.XtraBars.BarButtonItem barOutlookImport;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage3;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonAdministrator;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage5;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup13;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage6;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup14;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage7;
        private DevExpress.XtraBars.BarButtonItem barPreferences;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup6;
        private DevExpress.XtraBars.BarButtonItem barTimeline;
        private DevExpress.XtraBars.BarButtonItem barButtonItem6;
        private DevExpress.XtraBars.BarButtonItem barButtonItem7;
        private DevExpress.XtraBars.BarButtonGroup barButtonGroup1;
        private DevExpress.XtraBars.BarButtonGroup barButtonGroup2;
        private DevExpress.XtraBars.BarStaticItem barStaticItem3;
        private DevExpress.XtraBars.BarButtonItem barConfigurationWizard;
        private DevExpress.XtraBars.Docking.DockPanel dockLabel;
        private DevExpress.XtraBars.Docking.ControlContainer controlContainer2;
        private DevExpress.XtraEditors.CheckedListBoxControl checkedListBoxLabels;
        private DevExpress.XtraBars.BarButtonItem barChartAppointmentDistributions;
        private DevExpress.XtraBars.BarButtonItem barImportData;
        private DevExpress.XtraBars.BarButtonItem barAddAppointmentTemplate;
        /// <summary>
        /// Field and type share the name dsDragDropAppointments. Inside this class C# resolves the
        /// simple name to the field where a value is expected and to the type where a type is
        /// expected.
        /// </summary>
        private dsDragDropAppointments dsDragDropAppointments;
        private System.Windows.Forms.BindingSource dsDragDropAppointmentsBindingSource;
        private System.Windows.Forms.BindingSource dragdropappointmentsBindingSource;
        /// <summary>
        /// Fills and updates the drag-and-drop table of the data set above, which grdTasks shows
        /// through dragdropappointmentsBindingSource.
        /// </summary>
        private Scheduler.dsDragDropAppointmentsTableAdapters.dragdropappointmentsTableAdapter dragdropappointmentsTableAdapter;
        private DevExpress.XtraGrid.GridControl grdTasks;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn coldrag_appointment_id;
        private DevExpress.XtraGrid.Columns.GridColumn coldrag_appointment_subject;
        private DevExpress.XtraGrid.Columns.GridColumn coldrag_appointment_description;
        private DevExpress.XtraGrid.Columns.GridColumn coldrag_appointment_duration;
        /// <summary>
        /// Spin editor repository item, shared by every grid column that references it.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repSpinEdit;
        private DevExpress.XtraGrid.Columns.GridColumn coldrag_appointment_label_id;
        private DevExpress.XtraScheduler.UI.RepositoryItemAppointmentLabel repLabel;
        private DevExpress.XtraGrid.Columns.GridColumn coldrag_appointment_status_id;
        private DevExpress.XtraScheduler.UI.RepositoryItemAppointmentStatus repStatus;
        private DevExpress.XtraBars.Docking.DockPanel dockTemplates;
        private DevExpress.XtraBars.Docking.ControlContainer controlContainer4;
        private DevExpress.XtraGrid.Columns.GridColumn coldrag_appointment_name;
        private System.Windows.Forms.BindingSource labelBindingSource;
        private Scheduler.SchedulerDataSetTableAdapters.labelTableAdapter labelTableAdapter;
        private DevExpress.XtraBars.BarButtonItem barLabels;
        private DevExpress.XtraBars.BarButtonItem barStatuses;
        private System.Windows.Forms.BindingSource statusBindingSource;
        private Scheduler.SchedulerDataSetTableAdapters.statusTableAdapter statusTableAdapter;
        private DevExpress.XtraBars.BarButtonItem barSynchronizeOutlook;
        private DevExpress.XtraBars.BarButtonItem barClientsList;
        private DevExpress.XtraBars.BarButtonItem barClientBirthdays;
        private DevExpress.XtraBars.BarButtonItem barResourcesList;
        private DevExpress.XtraBars.BarButtonItem barResourceBirthdays;
        private DevExpress.XtraBars.BarButtonItem barAppointmentDetails;
        private DevExpress.XtraBars.Docking.DockPanel dockQuickView;
        private DevExpress.XtraBars.Docking.ControlContainer controlContainer5;
        private DevExpress.XtraBars.Docking.DockPanel panelUpperRight;
        private DevExpress.XtraGrid.GridControl gridAppointmentList;
        private DevExpress.XtraGrid.Views.Grid.GridView gridAppointmentListView;
        private DevExpress.XtraGrid.Columns.GridColumn appointment_id;
        private DevExpress.XtraGrid.Columns.GridColumn appointment_date;
        private DevExpress.XtraGrid.Columns.GridColumn appointmentsummary;
        private DevExpress.XtraGrid.Columns.GridColumn appointment_start;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit repositoryItemTimeEdit1;
        private DevExpress.XtraBars.BarEditItem barQuickViewLabel;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryComboQuickViewLabelFilter;
        /// <summary>
        /// A ribbon page category groups contextual pages that are shown or hidden together, such
        /// as the quick view options page below.
        /// </summary>
        private DevExpress.XtraBars.Ribbon.RibbonPageCategory ribbonCategoryQuickView;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageQuickViewOptions;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup18;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup19;
        private DevExpress.XtraBars.Ribbon.RibbonPageCategory ribbonCategoryTemplates;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageTemplateOptions;
        private DevExpress.XtraBars.BarCheckItem barLabelSubfilterEnabled;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup20;
        private Valrovio.VisualFramework.Components.ConnectionManager connectionManager1;
        private Valrovio.VisualFramework.Components.RegistrationManager registrationManager1;
        /// <summary>
        /// Second typed data set, kept beside schedulerDataSet, so the same table name can refer to
        /// separate row sets in each.
        /// </summary>
        private SchedulerDataSetUnfiltered schedulerDataSetUnfiltered1;
        private DevExpress.XtraGrid.Columns.GridColumn gridLabel;
        private DevExpress.XtraGrid.Columns.GridColumn gridStatus;
        private System.Windows.Forms.ContextMenuStrip contextQuickView;
        private System.Windows.Forms.ToolStripMenuItem toolStripOpen;
        private DevExpress.XtraBars.BarButtonItem barViewDaily;
        private System.Windows.Forms.ToolStripMenuItem contextLogin;
        private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel1;
        private DevExpress.XtraBars.RibbonGalleryBarItem rgbiSkins;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup21;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup22;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup23;
        private DevExpress.XtraBars.BarSubItem iPaintStyle;
        /// <summary>
        /// Grid shown through the layoutCard view below, which lays out each record as a card using
        /// the LayoutViewColumn and LayoutViewField members that follow.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridCarousel;
        private System.Windows.Forms.ContextMenuStrip contextCarousel;
        private System.Windows.Forms.ToolStripMenuItem toolStripCarouselOpenAppointment;
        /// <summary>
        /// A LayoutView pairs each LayoutViewColumn, which carries the data binding, with a
        /// LayoutViewField, which carries its place on the card.
        /// </summary>
        private DevExpress.XtraGrid.Views.Layout.LayoutView layoutCard;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn ID;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn Start;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn End;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn Subject;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn Duration;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn Description;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn Resource;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn Client;
        private DevExpress.XtraEditors.GroupControl groupCarousel;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonFile;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupCalendarGrouping;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupPrint;
        private DevExpress.XtraBars.BarButtonItem barSaveLayout;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup24;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup26;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonEdit;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonClipboard;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup27;
        /// <summary>
        /// Holds docked panels set to auto-hide along the right edge. A panel in it slides out on
        /// demand instead of taking permanent space.
        /// </summary>
        private DevExpress.XtraBars.Docking.AutoHideContainer hideContainerRight;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField item0;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField item1;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField item3;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField item2;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField item4;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_layoutViewColumn1;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField item5;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField1;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField4;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField7;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField2;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField3;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField5;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField6;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn appointment_end;
        private DevExpress.XtraGrid.Columns.GridColumn appointment_subject;
        private System.Windows.Forms.ToolStripMenuItem gotoAppointmentToolStripMenuItem;
        private DevExpress.XtraBars.BarButtonItem barAppointmentTemplate;
        private DevExpress.XtraBars.BarButtonItem barNewResource;
        private DevExpress.XtraBars.BarButtonItem barRefreshResource;
        private DevExpress.XtraBars.BarButtonItem barButtonItem5;
        private DevExpress.XtraBars.BarButtonItem barButtonItem9;
        private DevExpress.XtraBars.BarButtonItem barButtonItem10;
        private DevExpress.XtraBars.RibbonGalleryBarItem ribbonGalleryBarItem1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup17;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup4;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup11;
        private DevExpress.XtraBars.BarButtonItem barAppointmentsDistribution;
        /// <summary>
        /// Another UI-thread WinForms timer, independent of timerRefreshData; each has its own
        /// Interval and Enabled state.
        /// </summary>
        private System.Windows.Forms.Timer timerRefreshInhibitor;
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit repositoryItemGridLookUpSearch;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemGridLookUpEditSearchView;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn UniqueIdentifierCarousel;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageTools;
        private DevExpress.XtraBars.BarStaticItem barAutoRefreshStatus;
        /// <summary>
        /// Like dsDragDropAppointments, the field name equals the type name and resolves by
        /// context. It is bound through scheduleBindingSource and filled by scheduleTableAdapter.
        /// </summary>
        private dsSchedule dsSchedule;
        private Scheduler.dsScheduleTableAdapters.ScheduleTableAdapter scheduleTableAdapter;
        private System.Windows.Forms.BindingSource scheduleBindingSource;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_ID;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField22;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewCard layoutViewCard1;
        private DevExpress.XtraGrid.Columns.GridColumn colappointment_guid;
        private DevExpress.XtraBars.BarButtonItem barTemplatesNavigator;
        private DevExpress.XtraBars.BarButtonItem barQuickViewNavigator;
        private DevExpress.XtraBars.BarButtonItem barLabelsNavigator;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField16;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField15;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField18;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField21;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField17;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField19;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField20;
        private DevExpress.XtraBars.BarButtonItem barDeleteSelected;
        private Valrovio.VisualFramework.Components.UserLoginManager userLoginManager1;
        private DevExpress.XtraBars.BarButtonItem barManageUsers;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup15;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup12;
        private DevExpress.XtraBars.BarButtonItem barManageGroups;
        private DevExpress.XtraBars.BarButtonItem menuAdminLogin;
        private DevExpress.XtraBars.BarButtonItem barRefreshData;
        private DevExpress.XtraBars.BarButtonItem barButtonItem4;
        private DevExpress.XtraBars.BarButtonItem barLogout;
        private DevExpress.XtraGrid.Columns.GridColumn colDisplayName;
        private DevExpress.XtraGrid.Columns.GridColumn colFirstName;
        private DevExpress.XtraGrid.Columns.GridColumn colLastName;
        private DevExpress.XtraGrid.Columns.GridColumn colAddress;
        private DevExpress.XtraGrid.Columns.GridColumn colCompanyName;
        private DevExpress.XtraGrid.Columns.GridColumn colHomePhone;
        private DevExpress.XtraGrid.Columns.GridColumn colWorkPhone;
        private DevExpress.XtraBars.BarButtonItem barChangeUserPassword;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupUser;
        private DevExpress.XtraBars.BarButtonItem barRefreshAllData;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup25;
        private DevExpress.XtraBars.BarButtonItem barRegistrationWizard;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup groupAdminTools;
        private DevExpress.XtraBars.BarButtonItem barButtonItem8;
        private DevExpress.XtraBars.BarButtonItem barPrintPreviewAppointment;
        private DevExpress.XtraBars.BarButtonGroup barButtonGroup3;
        private DevExpress.XtraBars.BarButtonItem barDiagnostics;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupDiagnostics;
        private DevExpress.XtraBars.BarButtonItem barGettingStarted;
        private DevExpress.XtraBars.BarButtonItem barButtonItem11;
        private DevExpress.XtraBars.BarButtonItem menuSubscribe;
        private DevExpress.XtraBars.BarButtonItem barAddMobileUser;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupUserSecurity;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupExport;
        private DevExpress.XtraBars.BarButtonItem barLogin;
        /// <summary>
        /// AlertControl shows small pop-up alert windows near the notification area.
        /// </summary>
        private DevExpress.XtraBars.Alerter.AlertControl alertControlNotify;
        private DevExpress.XtraBars.BarButtonItem barPrintSchedules;
        private DevExpress.XtraBars.BarCheckItem barCarouselView;
        private DevExpress.XtraBars.BarButtonItem barButtonItem12;
        private DevExpress.XtraBars.Ribbon.RibbonMiniToolbar ribbonMiniToolbar1;
        private DevExpress.XtraBars.Ribbon.RibbonPage TestMenuPage;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup16;
        /// <summary>
        /// Last designer-created item. Like the others it is null until the designer initialisation
        /// runs.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem barButtonItem13;
        #endregion Designer fields.
    }
}
