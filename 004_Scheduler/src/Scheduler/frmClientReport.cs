/*
 * Lets the user pick a report type, a set of active clients and a date range, then prints or
 * previews the chosen report. On load, the client table is filled with active clients only, and
 * each row in the checked list is then checked. Print and preview commands from the menus, the
 * toolbar and the ribbon all end in PrintReport. PrintReport reads the checked client ids as a
 * comma-separated string and the picker dates cut to midnight, then builds the report named by the
 * radio group's edit value. Errors go to the Logger created in InitializeXMLAppSettings, so both
 * constructors call that method before any handler can log.
 */
namespace Scheduler {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Data;
    using System.Windows.Forms;

    using Valrovio.VisualFramework.Controls;
    using Valrovio.VisualFramework.Components;
    using DevExpress.XtraGrid;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid.Views.Layout;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid.Views.Grid.ViewInfo;
    using DevExpress.Data;
    using DevExpress.XtraSchedulerReports;
    using Valrovio.Framework.Diagnostics;
    using EventType=Valrovio.Framework.Diagnostics.EventType;
    using Valrovio.Framework.Configuration;
    using System.Reflection;
    using DevExpress.XtraReports.UI;
    using DevExpress.XtraSchedulerReports.PrintStyles;
    using DevExpress.XtraEditors.Controls;
    using System.Linq;

    /// <summary>
    /// Ribbon form whose layout and event wiring all come from InitializeComponent; the
    /// constructors then override the designer's default dates and, optionally, the report type.
    /// </summary>
    public class frmClientReport : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        #region Fields

        SchedulerDataSet schedulerDataSet;
        System.Windows.Forms.BindingSource clientBindingSource;
        Scheduler.SchedulerDataSetTableAdapters.clientTableAdapter clientTableAdapter;
        DevExpress.XtraBars.BarManager barManager;
        DevExpress.XtraBars.BarSubItem barSubItem1;
        DevExpress.XtraBars.BarDockControl barDockControlTop;
        DevExpress.XtraBars.BarDockControl barDockControlBottom;
        DevExpress.XtraBars.BarDockControl barDockControlLeft;
        DevExpress.XtraBars.BarDockControl barDockControlRight;
        DevExpress.XtraBars.BarButtonItem barClose;
        System.ComponentModel.IContainer components;
        private XMLAppSettings xmlappsettings;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarSubItem menuFile;
        private DevExpress.XtraBars.BarButtonItem menuExit;
        private DevExpress.XtraBars.BarSubItem menuHelp;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarButtonItem barPrintReport;
        private DevExpress.XtraBars.BarButtonItem barPrintPreview;
        private DevExpress.XtraBars.BarButtonItem menuPrint;
        private DevExpress.XtraBars.BarButtonItem menuPrintPreview;
        private DevExpress.XtraBars.BarButtonItem menuUndo;
        private DevExpress.XtraBars.BarButtonItem menuDeleteClient;
        private DevExpress.XtraBars.BarButtonItem menuRefresh;
        private DevExpress.XtraBars.BarButtonItem menuContents;
        private DevExpress.XtraBars.BarButtonItem menuSearch;
        private DevExpress.XtraBars.BarButtonItem menuAbout;
        private DevExpress.Utils.ToolTipController toolTipController;
        private System.Windows.Forms.HelpProvider helpScheduler;
        private DevExpress.XtraEditors.CheckedListBoxControl clientsCheckedListBoxControl;
        private System.Windows.Forms.BindingSource resourceBindingSource;
        private Scheduler.SchedulerDataSetTableAdapters.resourceTableAdapter resourceTableAdapter;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.GroupControl groupReportType;
        private DevExpress.XtraEditors.RadioGroup radioReportType;
        private DevExpress.XtraBars.BarButtonItem barSelectAllResources;
        private DevExpress.XtraBars.BarButtonItem barDeselectAllResources;
        private DevExpress.XtraBars.BarButtonItem barHelp;
        private DevExpress.XtraBars.BarButtonItem barSelectAllResources1;
        private DevExpress.XtraBars.BarButtonItem barDeselectAllResources1;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl1;
        private DevExpress.XtraBars.BarButtonItem barPrint;
        private DevExpress.XtraBars.BarButtonItem barPreview;
        private DevExpress.XtraBars.BarButtonItem barSelectAll;
        private DevExpress.XtraBars.BarButtonItem barButtonItem5;
        private DevExpress.XtraBars.BarButtonItem barHelpFile;
        private DevExpress.XtraBars.BarButtonItem barExit;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup3;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup4;
        private Logger logger;
        /// <summary>
        /// Holds the report's date window; the designer's fixed dates are always replaced in the
        /// constructors.
        /// </summary>
        private PopupDateRange popupDateRange1;
        private rptClientBirthdayList rptClientBirthdayList;

        private int FilterClientID = -1;
        /// <summary>
        /// PrintReport overwrites both bounds from the date picker before each report, so these
        /// widest-possible defaults only hold until the first print or preview.
        /// </summary>
        private DateTime startdate = DateTime.MinValue;
        private DateTime enddate = DateTime.MaxValue;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Sets start and end to today, so the picker opens on a single day.
        /// </summary>
        public frmClientReport()
        {
            InitializeComponent();
            InitializeXMLAppSettings();

            this.popupDateRange1.StartDate = System.DateTime.Today;
            this.popupDateRange1.EndDate = System.DateTime.Today;
        }

        /// <summary>
        /// ReportType must equal one of the radio item values, "ClientBirthdays" or
        /// "ClientDetails", because PrintReport compares the edit value against exactly those
        /// strings and builds nothing for any other value.
        /// </summary>
        public frmClientReport(string ReportType)
        {
            InitializeComponent();
            InitializeXMLAppSettings();

            // Set after InitializeComponent so it replaces the designer's default of
            // "ClientDetails".
            this.radioReportType.EditValue = ReportType;
            this.popupDateRange1.StartDate = System.DateTime.Today;
            // Here the end date is tomorrow, so the range spans today and tomorrow rather than
            // today alone.
            this.popupDateRange1.EndDate = System.DateTime.Today.AddDays(1);
        }

        #endregion Constructors

        #region Methods

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The logger is built outside the try so the catch below can already use it. The settings
        /// file lives in the local application data path joined with the application data path, and
        /// is named after the condensed title plus ".config". If construction throws, the error is
        /// written to the file log and xmlappsettings stays null.
        /// </summary>
        private void InitializeXMLAppSettings()
        {
            logger = new Logger(System.Reflection.Assembly.GetExecutingAssembly().GetModules()[0].Name, Globals.Gl.Get("ERRORLOGGER.SMTPSERVER"),
                Globals.Gl.Get("ERRORLOGGER.REPORTTOEMAIL"), Globals.Gl.Get("ERRORLOGGER.REPORTFROMEMAIL"), LogType.DATABASE);

            try
            {
                xmlappsettings = new XMLAppSettings(Globals.Gl.Get("APP.LOCALAPPLICATIONDATAPATH") + @"\" + Globals.Gl.Get("APP.APPLICATIONDATAPATH"),
                                             Globals.Gl.Get("APP.CONDENSEDTITLE") + ".config");
            }
            catch (Exception ex)
            {
                logger.SetPrompt(true, "");
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, LogType.FILE);
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Binds the client list to the dataset's client table, showing client_name and using
        /// client_id as the value; GetCheckedClients relies on both. Several bar and ribbon items
        /// share one handler, for example barPrint and barPrintReport.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmClientReport));
            this.schedulerDataSet = new Scheduler.SchedulerDataSet();
            this.clientBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.clientTableAdapter = new Scheduler.SchedulerDataSetTableAdapters.clientTableAdapter();
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barSubItem1 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barClose = new DevExpress.XtraBars.BarButtonItem();
            this.menuFile = new DevExpress.XtraBars.BarSubItem();
            this.menuPrint = new DevExpress.XtraBars.BarButtonItem();
            this.menuPrintPreview = new DevExpress.XtraBars.BarButtonItem();
            this.menuExit = new DevExpress.XtraBars.BarButtonItem();
            this.menuHelp = new DevExpress.XtraBars.BarSubItem();
            this.menuContents = new DevExpress.XtraBars.BarButtonItem();
            this.menuSearch = new DevExpress.XtraBars.BarButtonItem();
            this.menuAbout = new DevExpress.XtraBars.BarButtonItem();
            this.barPrintReport = new DevExpress.XtraBars.BarButtonItem();
            this.barPrintPreview = new DevExpress.XtraBars.BarButtonItem();
            this.menuUndo = new DevExpress.XtraBars.BarButtonItem();
            this.menuDeleteClient = new DevExpress.XtraBars.BarButtonItem();
            this.menuRefresh = new DevExpress.XtraBars.BarButtonItem();
            this.barSelectAllResources1 = new DevExpress.XtraBars.BarButtonItem();
            this.barDeselectAllResources1 = new DevExpress.XtraBars.BarButtonItem();
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.toolTipController = new DevExpress.Utils.ToolTipController(this.components);
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.popupDateRange1 = new Valrovio.VisualFramework.Controls.PopupDateRange();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.clientsCheckedListBoxControl = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.groupReportType = new DevExpress.XtraEditors.GroupControl();
            this.radioReportType = new DevExpress.XtraEditors.RadioGroup();
            this.resourceBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.helpScheduler = new System.Windows.Forms.HelpProvider();
            this.resourceTableAdapter = new Scheduler.SchedulerDataSetTableAdapters.resourceTableAdapter();
            this.barSelectAllResources = new DevExpress.XtraBars.BarButtonItem();
            this.barDeselectAllResources = new DevExpress.XtraBars.BarButtonItem();
            this.barHelp = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barPrint = new DevExpress.XtraBars.BarButtonItem();
            this.barPreview = new DevExpress.XtraBars.BarButtonItem();
            this.barSelectAll = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem5 = new DevExpress.XtraBars.BarButtonItem();
            this.barHelpFile = new DevExpress.XtraBars.BarButtonItem();
            this.barExit = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup3 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup4 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ((System.ComponentModel.ISupportInitialize)(this.schedulerDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clientBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.clientsCheckedListBoxControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupReportType)).BeginInit();
            this.groupReportType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioReportType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.resourceBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).BeginInit();
            this.SuspendLayout();
            // 
            // schedulerDataSet
            // 
            this.schedulerDataSet.DataSetName = "SchedulerDataSet";
            this.schedulerDataSet.EnforceConstraints = false;
            this.schedulerDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // clientBindingSource
            // 
            this.clientBindingSource.DataMember = "client";
            this.clientBindingSource.DataSource = this.schedulerDataSet;
            // 
            // clientTableAdapter
            // 
            this.clientTableAdapter.ClearBeforeFill = true;
            // 
            // barManager
            // 
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barSubItem1,
            this.barClose,
            this.barButtonItem1,
            this.menuFile,
            this.menuHelp,
            this.menuExit,
            this.barPrintReport,
            this.barPrintPreview,
            this.menuPrint,
            this.menuPrintPreview,
            this.menuUndo,
            this.menuDeleteClient,
            this.menuRefresh,
            this.menuContents,
            this.menuSearch,
            this.menuAbout,
            this.barSelectAllResources1,
            this.barDeselectAllResources1});
            this.barManager.MaxItemId = 31;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(682, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 493);
            this.barDockControlBottom.Size = new System.Drawing.Size(682, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 493);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(682, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 493);
            // 
            // barSubItem1
            // 
            this.barSubItem1.Caption = "File";
            this.barSubItem1.Id = 1;
            this.barSubItem1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem1)});
            this.barSubItem1.Name = "barSubItem1";
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "Exit";
            this.barButtonItem1.Id = 3;
            this.barButtonItem1.Name = "barButtonItem1";
            // 
            // barClose
            // 
            this.barClose.Glyph = ((System.Drawing.Image)(resources.GetObject("barClose.Glyph")));
            this.barClose.Hint = "Close";
            this.barClose.Id = 2;
            this.barClose.Name = "barClose";
            this.barClose.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuExit_ItemClick);
            // 
            // menuFile
            // 
            this.menuFile.Caption = "File";
            this.menuFile.Id = 5;
            this.menuFile.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.menuPrint),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuPrintPreview),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuExit, true)});
            this.menuFile.Name = "menuFile";
            // 
            // menuPrint
            // 
            this.menuPrint.Caption = "Print Report";
            this.menuPrint.Glyph = global::Scheduler.Properties.Resources.printer;
            this.menuPrint.Id = 14;
            this.menuPrint.Name = "menuPrint";
            this.menuPrint.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuPrint_ItemClick);
            // 
            // menuPrintPreview
            // 
            this.menuPrintPreview.Caption = "Print Preview...";
            this.menuPrintPreview.Glyph = global::Scheduler.Properties.Resources.document_view;
            this.menuPrintPreview.Id = 15;
            this.menuPrintPreview.Name = "menuPrintPreview";
            this.menuPrintPreview.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuPrintPreview_ItemClick);
            // 
            // menuExit
            // 
            this.menuExit.Caption = "Exit";
            this.menuExit.Glyph = ((System.Drawing.Image)(resources.GetObject("menuExit.Glyph")));
            this.menuExit.Id = 8;
            this.menuExit.Name = "menuExit";
            this.menuExit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuExit_ItemClick);
            // 
            // menuHelp
            // 
            this.menuHelp.Caption = "Help";
            this.menuHelp.Id = 7;
            this.menuHelp.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.menuContents),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuSearch),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuAbout, true)});
            this.menuHelp.Name = "menuHelp";
            // 
            // menuContents
            // 
            this.menuContents.Caption = "Contents...";
            this.menuContents.Id = 21;
            this.menuContents.Name = "menuContents";
            this.menuContents.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuContents_ItemClick);
            // 
            // menuSearch
            // 
            this.menuSearch.Caption = "Search...";
            this.menuSearch.Id = 22;
            this.menuSearch.Name = "menuSearch";
            this.menuSearch.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuSearch_ItemClick);
            // 
            // menuAbout
            // 
            this.menuAbout.Caption = "About Appointment Scheduler 2006...";
            this.menuAbout.Glyph = ((System.Drawing.Image)(resources.GetObject("menuAbout.Glyph")));
            this.menuAbout.Id = 23;
            this.menuAbout.Name = "menuAbout";
            this.menuAbout.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuAbout_ItemClick);
            // 
            // barPrintReport
            // 
            this.barPrintReport.Glyph = ((System.Drawing.Image)(resources.GetObject("barPrintReport.Glyph")));
            this.barPrintReport.Hint = "Print Report";
            this.barPrintReport.Id = 9;
            this.barPrintReport.Name = "barPrintReport";
            this.barPrintReport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barPrintReport_ItemClick);
            // 
            // barPrintPreview
            // 
            this.barPrintPreview.Glyph = ((System.Drawing.Image)(resources.GetObject("barPrintPreview.Glyph")));
            this.barPrintPreview.Hint = "Print Preview";
            this.barPrintPreview.Id = 10;
            this.barPrintPreview.Name = "barPrintPreview";
            this.barPrintPreview.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuPrintPreview_ItemClick);
            // 
            // menuUndo
            // 
            this.menuUndo.Id = 28;
            this.menuUndo.Name = "menuUndo";
            // 
            // menuDeleteClient
            // 
            this.menuDeleteClient.Id = 29;
            this.menuDeleteClient.Name = "menuDeleteClient";
            // 
            // menuRefresh
            // 
            this.menuRefresh.Id = 30;
            this.menuRefresh.Name = "menuRefresh";
            // 
            // barSelectAllResources1
            // 
            this.barSelectAllResources1.Glyph = global::Scheduler.Properties.Resources.table_selection_all;
            this.barSelectAllResources1.Hint = "Select all resources";
            this.barSelectAllResources1.Id = 26;
            this.barSelectAllResources1.Name = "barSelectAllResources1";
            this.barSelectAllResources1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barSelectAllResources1_ItemClick);
            // 
            // barDeselectAllResources1
            // 
            this.barDeselectAllResources1.Glyph = ((System.Drawing.Image)(resources.GetObject("barDeselectAllResources1.Glyph")));
            this.barDeselectAllResources1.Hint = "Deselect all resources";
            this.barDeselectAllResources1.Id = 27;
            this.barDeselectAllResources1.Name = "barDeselectAllResources1";
            this.barDeselectAllResources1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barDeselectAllResources1_ItemClick);
            // 
            // bar1
            // 
            this.bar1.BarName = "Custom 1";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.FloatLocation = new System.Drawing.Point(152, 297);
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem1)});
            this.bar1.OptionsBar.MultiLine = true;
            this.bar1.OptionsBar.UseWholeRow = true;
            this.bar1.Text = "Custom 1";
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.popupDateRange1);
            this.groupControl1.Location = new System.Drawing.Point(212, 226);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(457, 252);
            this.groupControl1.TabIndex = 7;
            this.groupControl1.Text = "Date Filter";
            // 
            // popupDateRange1
            // 
            this.popupDateRange1.DateFormat = "";
            this.popupDateRange1.EndCaption = "included";
            this.popupDateRange1.EndDate = new System.DateTime(2009, 5, 15, 0, 0, 0, 0);
            this.popupDateRange1.IncludeEndDate = true;
            this.popupDateRange1.Location = new System.Drawing.Point(9, 31);
            this.popupDateRange1.Margin = new System.Windows.Forms.Padding(6);
            this.popupDateRange1.Name = "popupDateRange1";
            this.popupDateRange1.Size = new System.Drawing.Size(443, 21);
            this.popupDateRange1.StartCaption = "included (starts 12:00 AM)";
            this.popupDateRange1.StartDate = new System.DateTime(2009, 5, 15, 0, 0, 0, 0);
            this.popupDateRange1.TabIndex = 9;
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.clientsCheckedListBoxControl);
            this.groupControl2.Location = new System.Drawing.Point(2, 149);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(204, 329);
            this.groupControl2.TabIndex = 8;
            this.groupControl2.Text = "Clients Filter";
            // 
            // clientsCheckedListBoxControl
            // 
            this.clientsCheckedListBoxControl.CheckOnClick = true;
            this.clientsCheckedListBoxControl.DataSource = this.clientBindingSource;
            this.clientsCheckedListBoxControl.DisplayMember = "client_name";
            this.clientsCheckedListBoxControl.Enabled = false;
            this.clientsCheckedListBoxControl.Location = new System.Drawing.Point(2, 20);
            this.clientsCheckedListBoxControl.Name = "clientsCheckedListBoxControl";
            this.clientsCheckedListBoxControl.Size = new System.Drawing.Size(200, 304);
            this.clientsCheckedListBoxControl.SortOrder = System.Windows.Forms.SortOrder.Ascending;
            this.clientsCheckedListBoxControl.TabIndex = 5;
            this.clientsCheckedListBoxControl.ValueMember = "client_id";
            // 
            // groupReportType
            // 
            this.groupReportType.Controls.Add(this.radioReportType);
            this.groupReportType.Location = new System.Drawing.Point(212, 149);
            this.groupReportType.Name = "groupReportType";
            this.groupReportType.Size = new System.Drawing.Size(457, 71);
            this.groupReportType.TabIndex = 10;
            this.groupReportType.Text = "Report Type";
            // 
            // radioReportType
            // 
            this.radioReportType.EditValue = "ClientDetails";
            this.radioReportType.Location = new System.Drawing.Point(5, 23);
            this.radioReportType.Name = "radioReportType";
            this.radioReportType.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("ClientBirthdays", "Client Birthdays"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("ClientDetails", "Client Details")});
            this.radioReportType.Size = new System.Drawing.Size(447, 37);
            this.radioReportType.TabIndex = 7;
            // 
            // resourceBindingSource
            // 
            this.resourceBindingSource.DataMember = "resource";
            this.resourceBindingSource.DataSource = this.schedulerDataSet;
            // 
            // helpScheduler
            // 
            this.helpScheduler.HelpNamespace = "AppointmentScheduler.chm";
            // 
            // resourceTableAdapter
            // 
            this.resourceTableAdapter.ClearBeforeFill = true;
            // 
            // barSelectAllResources
            // 
            this.barSelectAllResources.Caption = "d";
            this.barSelectAllResources.Id = 24;
            this.barSelectAllResources.Name = "barSelectAllResources";
            // 
            // barDeselectAllResources
            // 
            this.barDeselectAllResources.Caption = "de";
            this.barDeselectAllResources.Id = 25;
            this.barDeselectAllResources.Name = "barDeselectAllResources";
            // 
            // barHelp
            // 
            this.barHelp.Caption = "Help";
            this.barHelp.Glyph = ((System.Drawing.Image)(resources.GetObject("barHelp.Glyph")));
            this.barHelp.Hint = "Help";
            this.barHelp.Id = 13;
            this.barHelp.Name = "barHelp";
            this.barHelp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barHelp_ItemClick);
            // 
            // ribbonControl1
            // 
            this.ribbonControl1.ApplicationIcon = ((System.Drawing.Bitmap)(resources.GetObject("ribbonControl1.ApplicationIcon")));
            this.ribbonControl1.ExpandCollapseItem.Id = 0;
            this.ribbonControl1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl1.ExpandCollapseItem,
            this.barPrint,
            this.barPreview,
            this.barSelectAll,
            this.barButtonItem5,
            this.barHelpFile,
            this.barExit});
            this.ribbonControl1.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl1.MaxItemId = 6;
            this.ribbonControl1.Name = "ribbonControl1";
            this.ribbonControl1.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.ribbonControl1.Size = new System.Drawing.Size(682, 157);
            // 
            // barPrint
            // 
            this.barPrint.Caption = "Print";
            this.barPrint.Glyph = global::Scheduler.Properties.Resources.printer;
            this.barPrint.Id = 0;
            this.barPrint.Name = "barPrint";
            this.barPrint.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barPrintReport_ItemClick);
            // 
            // barPreview
            // 
            this.barPreview.Caption = "Print Preview";
            this.barPreview.Glyph = global::Scheduler.Properties.Resources.document_view;
            this.barPreview.Id = 1;
            this.barPreview.Name = "barPreview";
            this.barPreview.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuPrintPreview_ItemClick);
            // 
            // barSelectAll
            // 
            this.barSelectAll.Caption = "Select All";
            this.barSelectAll.Glyph = global::Scheduler.Properties.Resources.table_selection_all;
            this.barSelectAll.Id = 2;
            this.barSelectAll.Name = "barSelectAll";
            this.barSelectAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barSelectAllResources1_ItemClick);
            // 
            // barButtonItem5
            // 
            this.barButtonItem5.Caption = "Deselect All";
            this.barButtonItem5.Glyph = global::Scheduler.Properties.Resources.table_sql;
            this.barButtonItem5.Id = 3;
            this.barButtonItem5.Name = "barButtonItem5";
            this.barButtonItem5.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barDeselectAllResources1_ItemClick);
            // 
            // barHelpFile
            // 
            this.barHelpFile.Caption = "Help";
            this.barHelpFile.Glyph = global::Scheduler.Properties.Resources.help21;
            this.barHelpFile.Id = 4;
            this.barHelpFile.Name = "barHelpFile";
            this.barHelpFile.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barHelp_ItemClick);
            // 
            // barExit
            // 
            this.barExit.Caption = "Exit";
            this.barExit.Glyph = global::Scheduler.Properties.Resources.door1;
            this.barExit.Id = 5;
            this.barExit.Name = "barExit";
            this.barExit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuExit_ItemClick);
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1,
            this.ribbonPageGroup2,
            this.ribbonPageGroup3,
            this.ribbonPageGroup4});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "File";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.barPreview);
            this.ribbonPageGroup1.ItemLinks.Add(this.barPrint);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "Print";
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.ItemLinks.Add(this.barSelectAll);
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem5);
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            this.ribbonPageGroup2.Text = "View";
            this.ribbonPageGroup2.Visible = false;
            // 
            // ribbonPageGroup3
            // 
            this.ribbonPageGroup3.ItemLinks.Add(this.barHelpFile);
            this.ribbonPageGroup3.Name = "ribbonPageGroup3";
            this.ribbonPageGroup3.Text = "Help";
            // 
            // ribbonPageGroup4
            // 
            this.ribbonPageGroup4.ItemLinks.Add(this.barExit);
            this.ribbonPageGroup4.Name = "ribbonPageGroup4";
            this.ribbonPageGroup4.Text = "Exit";
            // 
            // frmClientReport
            // 
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(682, 493);
            this.Controls.Add(this.ribbonControl1);
            this.Controls.Add(this.groupReportType);
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmClientReport";
            this.Ribbon = this.ribbonControl1;
            this.Text = "Clients Report";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmClients_FormClosing);
            this.Load += new System.EventHandler(this.frmScheduleReport_Load);
            ((System.ComponentModel.ISupportInitialize)(this.schedulerDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clientBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.clientsCheckedListBoxControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupReportType)).EndInit();
            this.groupReportType.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radioReportType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resourceBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Validate commits the focused control's pending value, EndEdit pushes the binding
        /// source's current edit into its row, and only then does Update write the changed rows
        /// back. Reordering these steps would leave the last edit out of the saved data. Failures
        /// are logged without a prompt.
        /// </summary>
        private void clientBindingNavigatorSaveItem_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                this.Validate();
                this.clientBindingSource.EndEdit();
                this.clientTableAdapter.Update(this.schedulerDataSet.client);
            }
            catch (Exception ex)
            {
                logger.SetPrompt(false, "");
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, LogType.FILE, EventType.DB_READ);
            }
        }

        /// <summary>
        /// Shared by menuExit, the toolbar's barClose and the ribbon's barExit.
        /// </summary>
        private void menuExit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.Close();
        }

        private void frmClients_FormClosing(System.Object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// Wired to the toolbar's barHelp and the ribbon's barHelpFile. It opens the globally
        /// configured help file at its table of contents and then at the report-generation topic.
        /// Any failure is logged to the database instead of being shown.
        /// </summary>
        private void barHelp_ItemClick(Object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                Help.ShowHelp(this, Globals.Gl.HelpProviderStatic.HelpNamespace, HelpNavigator.TableOfContents);
                Help.ShowHelp(this, Globals.Gl.HelpProviderStatic.HelpNamespace, HelpNavigator.Topic, "GenerateReports.htm");
            }
            catch (Exception ex)
            {
                logger.SetPrompt(false, "");
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, LogType.DATABASE);
            }
        }

        private void menuContents_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }

        /// <summary>
        /// Uses this form's own HelpProvider namespace (AppointmentScheduler.chm) in search mode,
        /// not the global provider that barHelp uses.
        /// </summary>
        private void menuSearch_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Help.ShowHelp(this, helpScheduler.HelpNamespace, HelpNavigator.Find, "");
        }

        /// <summary>
        /// Runs once when the form loads: it fills the client table, then checks every loaded
        /// client. Any exception is logged, so the form still opens, possibly with an empty list.
        /// </summary>
        private void frmScheduleReport_Load(System.Object sender, System.EventArgs e)
        {
            try
            {
                DevExpress.XtraEditors.Controls.DatesCollection dates = new DevExpress.XtraEditors.Controls.DatesCollection();

                dates.Add(DateTime.Today);

                // Fill client.
                clientTableAdapter.InitializeGlobals();

                try
                {
                    // Replaces the adapter's select text so only rows with client_inactive=0 are
                    // loaded. Because ClearBeforeFill is set, the fill replaces any earlier rows.
                    this.clientTableAdapter.DataAdapter.SelectCommand.CommandText = "Select * from client where client_inactive=0";
                    this.clientTableAdapter.Fill(this.schedulerDataSet.client);
                }
                catch
                {
                    // Any fill error is rethrown as FailedConnectionException, which the outer
                    // catch logs as a database-read event.
                    throw new FailedConnectionException();
                }

                // Select all clients.
                SelectAllClients();
                UpdateDateRange();
            }
            catch (Exception ex)
            {
                logger.SetPrompt(false, "");
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, LogType.DATABASE, EventType.DB_READ);
            }
        }

        /// <summary>
        /// Checks items by index from 0 to ItemCount - 1; an empty list leaves the loop at once.
        /// Errors are logged without a prompt.
        /// </summary>
        private void SelectAllClients()
        {
            try
            {
                for (int i = 0; i < clientsCheckedListBoxControl.ItemCount; i++)
                {
                    clientsCheckedListBoxControl.SetItemChecked(i, true);
                }
            }
            catch (Exception exc)
            {
                logger.SetPrompt(false, "");
                logger.Send(exc.Source + "\n" + exc.StackTrace + "\n" + exc.Message, LogType.DATABASE, EventType.DB_READ);
            }
        }

        /// <summary>
        /// Mirror of SelectAllClients that unchecks every item by index.
        /// </summary>
        private void DeSelectAllClients()
        {
            try
            {
                for (int i = 0; i < clientsCheckedListBoxControl.ItemCount; i++)
                {
                    clientsCheckedListBoxControl.SetItemChecked(i, false);
                }
            }
            catch (Exception exc)
            {
                logger.SetPrompt(false, "");
                logger.Send(exc.Source + "\n" + exc.StackTrace + "\n" + exc.Message, LogType.DATABASE, EventType.DB_READ);
            }
        }

        /// <summary>
        /// true means send the report straight to the printer; false, used by the preview handler
        /// below, opens a preview.
        /// </summary>
        private void menuPrint_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            PrintReport(true);
        }

        private void menuPrintPreview_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            PrintReport(false);
        }

        /// <summary>
        /// Builds the report picked in the radio group. If it has no rows, it shows a message and
        /// stops; otherwise it prints or previews depending on bPrint.
        /// </summary>
        void PrintReport(bool bPrint)
        {
            // An empty string when no client is checked, and null if GetCheckedClients caught an
            // error.
            string clientlist = GetCheckedClients();

            // .Date drops the time of day, so a start of 15 May 10:30 becomes 15 May 00:00; the
            // end bound is cut the same way.
            startdate = this.popupDateRange1.StartDate.Date;
            enddate = this.popupDateRange1.EndDate.Date;

            if ((string)radioReportType.EditValue == "ClientDetails")
            {
                rptClientListDetail rptClientListDetail = new rptClientListDetail();

                // A report with zero rows is never printed or previewed; the user gets an
                // information box titled with the application title.
                if (rptClientListDetail.RowCount == 0)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("There are no records in the selected date range.  Please select a different date range.", Globals.Gl.Get("APP.TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                else if (bPrint)
                    rptClientListDetail.Print();
                else
                    rptClientListDetail.ShowPreview();
            }
            else if ((string)radioReportType.EditValue == "ClientBirthdays")
            {
                // Receives the comma-separated client ids and both midnight dates, so its row
                // count reflects the checked clients and the chosen range.
                rptClientBirthdayList rptClientBirthdayList = new rptClientBirthdayList(clientlist, startdate, enddate);
                
                if (rptClientBirthdayList.RowCount == 0)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("There are no records in the selected date range.  Please select a different date range.", Globals.Gl.Get("APP.TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                else if (bPrint)
                    rptClientBirthdayList.Print();
                else
                    rptClientBirthdayList.ShowPreview();
            }
        }

        /// <summary>
        /// Turns the checked items into a comma-separated id string, for example ids 3, 7 and 12
        /// give "3,7,12".
        /// </summary>
        private string GetCheckedClients()
        {
            try
            {
                // Sized to the checked count, so every slot is filled by the loop below.
                string[] clientIds = new string[clientsCheckedListBoxControl.CheckedItems.Count];
                int i = 0;

                // Each checked item is a DataRowView because the list is bound through a
                // BindingSource over a DataTable; client_id is read by column name.
                foreach (DataRowView clientId in clientsCheckedListBoxControl.CheckedItems)
                    clientIds[i++] = clientId["client_id"].ToString();

                return String.Join(",", clientIds);
            }
            catch (Exception exc)
            {
                logger.SetPrompt(true, "");
                logger.Send(exc.Source + "\n" + exc.StackTrace + "\n" + exc.Message, LogType.DATABASE, EventType.DB_READ);
            }

            // Reached only after an exception has been logged with a prompt, so callers get null.
            return null;
        }

        /// <summary>
        /// Also wired to the ribbon's barSelectAll.
        /// </summary>
        private void barSelectAllResources1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SelectAllClients();
        }

        /// <summary>
        /// Also wired to the ribbon's Deselect All item, barButtonItem5.
        /// </summary>
        private void barDeselectAllResources1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DeSelectAllClients();
        }

        /// <summary>
        /// Shared by the toolbar's barPrintReport and the ribbon's barPrint; it behaves like
        /// menuPrint.
        /// </summary>
        private void barPrintReport_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            PrintReport(true);
        }

        private void menuAbout_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            frmSplash frmSplash = new frmSplash();
            // Shown modally with this form as owner, so the report form stays blocked until the
            // splash closes.
            frmSplash.ShowDialog(this);
        }

        #endregion Methods

        private void radioDateRange_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateDateRange();
        }

        private void UpdateDateRange()
        {
        }
    }
}
