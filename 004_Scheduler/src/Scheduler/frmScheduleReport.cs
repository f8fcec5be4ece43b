/*
 * Collects report filters from the user (checked resources, an optional client, a date range and a
 * report type) and prints or previews one of several schedule reports built from them. On load it
 * fills the resource and client tables of the data set, checks every resource and sets the date
 * bounds. The startdate and enddate fields are shared between UpdateDateRange, which runs on load
 * and whenever the date-range radio changes, and PrintReport, which reads them when it builds a
 * report. PrintReport joins the checked resource ids into a comma list, may append 0 for
 * unassigned schedules, and passes resources, client id and dates to the chosen report's
 * constructor. It stops with a warning when no resource is selected or when the report's data
 * table comes back empty.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Valrovio.Framework.Diagnostics;
using System.Diagnostics;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars;
using System.Data.SqlClient;
using DevExpress.XtraReports.UI;
using Valrovio.VisualFramework.Controls;
using System.Drawing;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors;
using System.Data;

namespace Scheduler
{
    public partial class frmScheduleReport : RibbonForm
    {
        private int FilterClientID = -1;
        /// <summary>
        /// Lower and upper date bounds handed to every report constructor. UpdateDateRange sets
        /// them from the radio choice, and PrintReport overwrites them for a custom range.
        /// </summary>
        private DateTime startdate = DateTime.MinValue;
        private DateTime enddate = DateTime.MaxValue;
        /// <summary>
        /// Holds the resource and client tables that the checklist and the client lookup are bound
        /// to through their binding sources.
        /// </summary>
        private SchedulerDataSet schedulerDataSet;
        private BindingSource clientBindingSource;
        private SchedulerDataSetTableAdapters.clientTableAdapter clientTableAdapter;
        private Valrovio.Framework.Configuration.XMLAppSettings xmlappsettings;
        private BarManager barManager;
        private DevExpress.XtraBars.BarSubItem barSubItem1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem barClose;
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
        private System.ComponentModel.IContainer components;
        private HelpProvider helpScheduler;
        /// <summary>
        /// Lists resource rows by resource_name, with resource_id as the value. Its checked rows
        /// form the resource filter read by GetCheckedResources.
        /// </summary>
        private DevExpress.XtraEditors.CheckedListBoxControl resourcesCheckedListBoxControl;
        private BindingSource resourceBindingSource;
        private SchedulerDataSetTableAdapters.resourceTableAdapter resourceTableAdapter;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.GroupControl groupControl3;
        private DevExpress.XtraEditors.CheckEdit checkEditAllClients;
        private DevExpress.XtraEditors.LookUpEdit lookUpEditClients;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraEditors.CheckEdit checkEditAnyResource;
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
        private DevExpress.XtraEditors.RadioGroup radioDateRange;
        /// <summary>
        /// Created in InitializeXMLAppSettings and used by every catch block in the form, so it
        /// must exist before the Load handler runs.
        /// </summary>
        private Logger logger;
        /// <summary>
        /// Start and end pickers for the custom range. UpdateDateRange shows them only when the
        /// date-range radio is set to Custom.
        /// </summary>
        private PopupDateRange popupDateRange1;

        /// <summary>
        /// Leaves the report type at its designer value "None", which is the list summary, and sets
        /// both ends of the picker range to today.
        /// </summary>
        public frmScheduleReport()
        {
            InitializeComponent();
            InitializeXMLAppSettings();
            popupDateRange1.StartDate = DateTime.Today;
            popupDateRange1.EndDate = DateTime.Today;
        }

        /// <summary>
        /// ReportType is compared later as a string against the radio item values such as
        /// "Resource" or "ClientsDetail". A value that matches no branch in PrintReport produces no
        /// report.
        /// </summary>
        public frmScheduleReport(string ReportType)
        {
            InitializeComponent();
            InitializeXMLAppSettings();
            radioReportType.EditValue = ReportType;
            popupDateRange1.StartDate = DateTime.Today;
            popupDateRange1.EndDate = DateTime.Today;
        }

        #region " Windows Form Designer generated code "

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the logger from global settings, then opens the XML settings file. The folder is
        /// the local application data path joined with the application data path, and the file name
        /// is the condensed title plus ".config".
        /// </summary>
        private void InitializeXMLAppSettings()
        {

            logger = new Logger(System.Reflection.Assembly.GetExecutingAssembly().GetModules()[0].Name, Globals.Gl.Get("ERRORLOGGER.SMTPSERVER"), Globals.Gl.Get("ERRORLOGGER.REPORTTOEMAIL"), Globals.Gl.Get("ERRORLOGGER.REPORTFROMEMAIL"), (LogType)(LogType.Both));

            try
            {
                // If this throws, the error goes to the log file with prompting turned on, and
                // xmlappsettings stays null.
                xmlappsettings = new Valrovio.Framework.Configuration.XMLAppSettings(Globals.Gl.Get("APP.LOCALAPPLICATIONDATAPATH") + "\\" + Globals.Gl.Get("APP.APPLICATIONDATAPATH"), Globals.Gl.Get("APP.CONDENSEDTITLE") + ".config");
            }
            catch (Exception ex)
            {
                logger.SetPrompt(true, "");
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, (LogType.File));
                this.Cursor = Cursors.Default;
            }
        }

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmScheduleReport));
            this.schedulerDataSet = new Scheduler.SchedulerDataSet();
            this.clientBindingSource = new System.Windows.Forms.BindingSource();
            this.clientTableAdapter = new Scheduler.SchedulerDataSetTableAdapters.clientTableAdapter();
            this.barManager = new DevExpress.XtraBars.BarManager();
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
            this.toolTipController = new DevExpress.Utils.ToolTipController();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.popupDateRange1 = new Valrovio.VisualFramework.Controls.PopupDateRange();
            this.radioDateRange = new DevExpress.XtraEditors.RadioGroup();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.checkEditAnyResource = new DevExpress.XtraEditors.CheckEdit();
            this.resourcesCheckedListBoxControl = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.resourceBindingSource = new System.Windows.Forms.BindingSource();
            this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
            this.label1 = new System.Windows.Forms.Label();
            this.lookUpEditClients = new DevExpress.XtraEditors.LookUpEdit();
            this.checkEditAllClients = new DevExpress.XtraEditors.CheckEdit();
            this.groupReportType = new DevExpress.XtraEditors.GroupControl();
            this.radioReportType = new DevExpress.XtraEditors.RadioGroup();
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
            ((System.ComponentModel.ISupportInitialize)(this.radioDateRange.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAnyResource.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.resourcesCheckedListBoxControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.resourceBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
            this.groupControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEditClients.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAllClients.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupReportType)).BeginInit();
            this.groupReportType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioReportType.Properties)).BeginInit();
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
            this.barDockControlTop.Size = new System.Drawing.Size(676, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 490);
            this.barDockControlBottom.Size = new System.Drawing.Size(676, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 490);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(676, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 490);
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
            this.groupControl1.Controls.Add(this.radioDateRange);
            this.groupControl1.Location = new System.Drawing.Point(212, 337);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(457, 141);
            this.groupControl1.TabIndex = 7;
            this.groupControl1.Text = "Date Filter";
            // 
            // popupDateRange1
            // 
            this.popupDateRange1.DateFormat = "";
            this.popupDateRange1.EndCaption = "included";
            this.popupDateRange1.EndDate = new System.DateTime(2008, 5, 15, 0, 0, 0, 0);
            this.popupDateRange1.IncludeEndDate = true;
            this.popupDateRange1.Location = new System.Drawing.Point(9, 79);
            this.popupDateRange1.Margin = new System.Windows.Forms.Padding(6);
            this.popupDateRange1.Name = "popupDateRange1";
            this.popupDateRange1.Size = new System.Drawing.Size(443, 21);
            this.popupDateRange1.StartCaption = "included (starts 12:00 AM)";
            this.popupDateRange1.StartDate = new System.DateTime(2008, 5, 19, 0, 0, 0, 0);
            this.popupDateRange1.TabIndex = 9;
            // 
            // radioDateRange
            // 
            this.radioDateRange.EditValue = "Custom";
            this.radioDateRange.Location = new System.Drawing.Point(9, 23);
            this.radioDateRange.Name = "radioDateRange";
            this.radioDateRange.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("Previous", "Show all schedules prior to today "),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("Custom", "Choose a custom date range")});
            this.radioDateRange.Size = new System.Drawing.Size(443, 50);
            this.radioDateRange.TabIndex = 8;
            this.radioDateRange.SelectedIndexChanged += new System.EventHandler(this.radioDateRange_SelectedIndexChanged);
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.checkEditAnyResource);
            this.groupControl2.Controls.Add(this.resourcesCheckedListBoxControl);
            this.groupControl2.Location = new System.Drawing.Point(2, 149);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(204, 329);
            this.groupControl2.TabIndex = 8;
            this.groupControl2.Text = "Resources Filter";
            // 
            // checkEditAnyResource
            // 
            this.checkEditAnyResource.EditValue = true;
            this.checkEditAnyResource.Location = new System.Drawing.Point(5, 300);
            this.checkEditAnyResource.Name = "checkEditAnyResource";
            this.checkEditAnyResource.Properties.Caption = "Show Unassigned Schedules (ANY)";
            this.checkEditAnyResource.Size = new System.Drawing.Size(193, 19);
            this.checkEditAnyResource.TabIndex = 6;
            // 
            // resourcesCheckedListBoxControl
            // 
            this.resourcesCheckedListBoxControl.CheckOnClick = true;
            this.resourcesCheckedListBoxControl.DataSource = this.resourceBindingSource;
            this.resourcesCheckedListBoxControl.DisplayMember = "resource_name";
            this.resourcesCheckedListBoxControl.Location = new System.Drawing.Point(2, 20);
            this.resourcesCheckedListBoxControl.Name = "resourcesCheckedListBoxControl";
            this.resourcesCheckedListBoxControl.Size = new System.Drawing.Size(200, 274);
            this.resourcesCheckedListBoxControl.SortOrder = System.Windows.Forms.SortOrder.Ascending;
            this.resourcesCheckedListBoxControl.TabIndex = 5;
            this.resourcesCheckedListBoxControl.ValueMember = "resource_id";
            // 
            // resourceBindingSource
            // 
            this.resourceBindingSource.DataMember = "resource";
            this.resourceBindingSource.DataSource = this.schedulerDataSet;
            // 
            // groupControl3
            // 
            this.groupControl3.Controls.Add(this.label1);
            this.groupControl3.Controls.Add(this.lookUpEditClients);
            this.groupControl3.Controls.Add(this.checkEditAllClients);
            this.groupControl3.Location = new System.Drawing.Point(212, 255);
            this.groupControl3.Name = "groupControl3";
            this.groupControl3.Size = new System.Drawing.Size(457, 76);
            this.groupControl3.TabIndex = 9;
            this.groupControl3.Text = "Client Filter";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(5, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(38, 13);
            this.label1.TabIndex = 9;
            this.label1.Text = "Client:";
            // 
            // lookUpEditClients
            // 
            this.lookUpEditClients.Enabled = false;
            this.lookUpEditClients.Location = new System.Drawing.Point(49, 25);
            this.lookUpEditClients.Name = "lookUpEditClients";
            this.lookUpEditClients.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookUpEditClients.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("client_name", 45, "Display Name"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("client_companyname", "Company")});
            this.lookUpEditClients.Properties.DataSource = this.clientBindingSource;
            this.lookUpEditClients.Properties.DisplayMember = "client_name";
            this.lookUpEditClients.Properties.NullText = "";
            this.lookUpEditClients.Properties.ValueMember = "client_id";
            this.lookUpEditClients.Size = new System.Drawing.Size(242, 20);
            this.lookUpEditClients.TabIndex = 8;
            // 
            // checkEditAllClients
            // 
            this.checkEditAllClients.EditValue = true;
            this.checkEditAllClients.Location = new System.Drawing.Point(7, 49);
            this.checkEditAllClients.Name = "checkEditAllClients";
            this.checkEditAllClients.Properties.Caption = "Show schedules for all clients. (Ignore Client Filter)";
            this.checkEditAllClients.Size = new System.Drawing.Size(298, 19);
            this.checkEditAllClients.TabIndex = 7;
            this.checkEditAllClients.CheckedChanged += new System.EventHandler(this.checkEditAllClients_CheckedChanged);
            // 
            // groupReportType
            // 
            this.groupReportType.Controls.Add(this.radioReportType);
            this.groupReportType.Location = new System.Drawing.Point(212, 149);
            this.groupReportType.Name = "groupReportType";
            this.groupReportType.Size = new System.Drawing.Size(457, 100);
            this.groupReportType.TabIndex = 10;
            this.groupReportType.Text = "Report Type";
            // 
            // radioReportType
            // 
            this.radioReportType.EditValue = "None";
            this.radioReportType.Location = new System.Drawing.Point(5, 23);
            this.radioReportType.Name = "radioReportType";
            this.radioReportType.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("AppointmentDetails", "Appointments List Detail"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("ResourcesDetail", "Appointments by Resource Detail"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("ClientsDetail", "Appointments by Client Detail"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("None", "Appointments List Summary"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("Resource", "Appointments by Resource Summary"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("Client", "Appointments by Client Summary")});
            this.radioReportType.Size = new System.Drawing.Size(447, 72);
            this.radioReportType.TabIndex = 7;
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
            // 
            // 
            // 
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
            this.ribbonControl1.Size = new System.Drawing.Size(676, 147);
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
            // frmScheduleReport
            // 
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(676, 490);
            this.Controls.Add(this.ribbonControl1);
            this.Controls.Add(this.groupControl3);
            this.Controls.Add(this.groupReportType);
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmScheduleReport";
            this.Ribbon = this.ribbonControl1;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Schedule Report";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmClients_FormClosing);
            this.Load += new System.EventHandler(this.frmScheduleReport_Load);
            this.Shown += new System.EventHandler(this.frmClients_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.schedulerDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clientBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radioDateRange.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAnyResource.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resourcesCheckedListBoxControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resourceBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
            this.groupControl3.ResumeLayout(false);
            this.groupControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEditClients.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAllClients.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupReportType)).EndInit();
            this.groupReportType.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radioReportType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Validate commits the focused editor's pending value. EndEdit then pushes the binding
        /// source's current edit into the client table, and Update writes the changed rows back
        /// through the adapter. Any error is logged to file without prompting.
        /// </summary>
        private void clientBindingNavigatorSaveItem_Click(object sender, EventArgs e)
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
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, (LogType.File), (EventType.Error));
            }
        }

        private void frmClients_Shown(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Shared by barClose, menuExit and the ribbon's barExit. Close raises FormClosing before
        /// the form goes away.
        /// </summary>
        private void menuExit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.Close();
        }

        private void frmClients_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// Shared by the old toolbar's barHelp and the ribbon's barHelpFile. It uses the global
        /// help provider's namespace rather than helpScheduler. The first call opens the table of
        /// contents and the second navigates to the report topic inside it.
        /// </summary>
        private void barHelp_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                System.Windows.Forms.Help.ShowHelp(this, Globals.Gl.HelpProviderStatic.HelpNamespace, HelpNavigator.TableOfContents);
                System.Windows.Forms.Help.ShowHelp(this, Globals.Gl.HelpProviderStatic.HelpNamespace, HelpNavigator.Topic, "GenerateReports.htm");
            }
            catch (Exception ex)
            {
                logger.SetPrompt(false, "");
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, (LogType.Both));
            }
        }

        private void menuContents_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }

        /// <summary>
        /// Opens the Find tab of the help file named on this form's own helpScheduler provider.
        /// </summary>
        private void menuSearch_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            System.Windows.Forms.Help.ShowHelp(this, this.helpScheduler.HelpNamespace, HelpNavigator.Find, "");
        }

        /// <summary>
        /// Each stage has its own try block, so a failure while preparing the adapters or filling
        /// the tables still lets the later stages run. The first stage calls InitializeGlobals on
        /// both adapters before their select commands are changed or used.
        /// </summary>
        private void frmScheduleReport_Load(object sender, EventArgs e)
        {
            try
            {
                resourceTableAdapter.InitializeGlobals();
                clientTableAdapter.InitializeGlobals();
            }
            catch (Exception ex)
            {
                logger.SetPrompt(false, "");
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, (LogType.Both), (EventType.Error));
            }

            try
            {
                // When the privilege check passes, every resource is loaded, sorted by name.
                if (frmMain.CheckUserResourcePrivileges("resourcepermission_allowview", 0))
                {
                    resourceTableAdapter.DataAdapter.SelectCommand.CommandText = "SELECT resource.* FROM resource order by resource_name";
                }
                else
                {
                    // Otherwise only resources are loaded that have a permission row with
                    // allowview = 1 for the group of the current user. The user id is bound as the
                    // @userid parameter rather than joined into the SQL text.
                    IDbCommand selectCommand = resourceTableAdapter.DataAdapter.SelectCommand;
                    selectCommand.CommandText = "SELECT resource.* FROM [group] INNER JOIN resourcepermission ON [group].group_group_id = resourcepermission.resourcepermission_group_id INNER JOIN [user] ON [group].group_group_id = [user].user_group_id INNER JOIN resource ON resourcepermission.resourcepermission_resource_id = resource.resource_id WHERE (resourcepermission.resourcepermission_allowview = 1) AND ([user].user_user_id = @userid) order by resource_name";
                    IDbDataParameter userParameter = selectCommand.CreateParameter();
                    userParameter.ParameterName = "@userid";
                    userParameter.Value = Globals.Gl.UserID;
                    selectCommand.Parameters.Add(userParameter);
                }

                // ClearBeforeFill is set on both adapters, so each fill replaces the table's rows
                // instead of adding to them. Clients are limited to rows with client_inactive = 0.
                resourceTableAdapter.Fill(schedulerDataSet.resource);
                clientTableAdapter.DataAdapter.SelectCommand.CommandText = "Select * from client where client_inactive=0";
                clientTableAdapter.Fill(schedulerDataSet.client);
            }
            catch (Exception ex)
            {
                logger.SetPrompt(false, "");
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, (LogType.Both), (EventType.Error));
            }

            try
            {
                DevExpress.XtraEditors.Controls.DatesCollection dates = new DatesCollection();
                DateTime newdate = System.DateTime.Today;
                dates.Add(newdate);

                // This must come after the resource fill, because checking iterates over the
                // list's current items. UpdateDateRange then sets the bounds from the radio's
                // designer value, Custom.
                SelectAllResources();
                UpdateDateRange();
            }
            catch (Exception ex)
            {
                logger.SetPrompt(false, "");
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, (LogType.Both), (EventType.Error));
            }
        }

        /// <summary>
        /// Checks each item by index from 0 to ItemCount - 1; an empty list leaves the loop
        /// untouched. It is reached from barSelectAllResources1, from the ribbon's barSelectAll and
        /// from the Load handler.
        /// </summary>
        private void SelectAllResources()
        {
            try
            {
                for (int iCount = 0; iCount < resourcesCheckedListBoxControl.ItemCount; iCount++)
                    ((DevExpress.XtraEditors.BaseCheckedListBoxControl)(resourcesCheckedListBoxControl)).SetItemChecked(iCount, true);
            }
            catch (Exception ex)
            {
                logger.SetPrompt(false, "");
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, (LogType.Both), (EventType.Error));
            }
        }

        /// <summary>
        /// Mirror of SelectAllResources that unchecks every item. It is reached from
        /// barDeselectAllResources1 and from the ribbon's "Deselect All" button, barButtonItem5.
        /// </summary>
        private void DeSelectAllResources()
        {
            try
            {
                for (int iCount = 0; iCount < resourcesCheckedListBoxControl.ItemCount; iCount++)
                    ((DevExpress.XtraEditors.BaseCheckedListBoxControl)(resourcesCheckedListBoxControl)).SetItemChecked(iCount, false);
            }
            catch (Exception ex)
            {
                logger.SetPrompt(false, "");
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, (LogType.Both), (EventType.Error));
            }
        }

        /// <summary>
        /// The lookup is usable only while the all-clients box is unchecked. The designer starts
        /// the box checked and the lookup disabled, so both agree at startup.
        /// </summary>
        private void checkEditAllClients_CheckedChanged(object sender, EventArgs e)
        {
            if (checkEditAllClients.Checked)
                lookUpEditClients.Enabled = false;
            else
                lookUpEditClients.Enabled = true;
        }

        /// <summary>
        /// Prints straight to the printer without a preview.
        /// </summary>
        private void menuPrint_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            PrintReport(true);
        }

        /// <summary>
        /// Shared by menuPrintPreview, barPrintPreview and the ribbon's barPreview, so all three
        /// open the preview dialog.
        /// </summary>
        private void menuPrintPreview_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            PrintReport(false);
        }

        /// <summary>
        /// When bPrint is true the report goes straight to the printer; when it is false a modal
        /// preview dialog opens. The resource list, client id and date bounds are worked out first
        /// and passed unchanged to whichever report type is selected.
        /// </summary>
        private void PrintReport(bool bPrint)
        {
            string ChkResources = GetCheckedResources();
            string clients = "";

            // With no client chosen, EditValue is null and clients stays an empty string.
            if (lookUpEditClients.EditValue != null)
            {
                clients = lookUpEditClients.EditValue.ToString();
            }

            // The all-clients box overrides any client picked in the lookup, sending an empty
            // string instead.
            if (checkEditAllClients.Checked == true)
            {
                clients = "";
            }

            // Index 1 is the Custom item. The end bound moves to midnight at the start of the day
            // after the chosen end day, so that whole day falls inside the range. For example,
            // start day D and end day D+2 give bounds of D 00:00 and D+3 00:00. For Previous, the
            // values set by UpdateDateRange are used as they are.
            if (radioDateRange.SelectedIndex == 1)
            {
                startdate = popupDateRange1.StartDate.Date;
                enddate = popupDateRange1.EndDate.Date.AddDays(1);
            }

            // Id 0 stands for unassigned schedules. Checked ids "3,7" become "3,7, 0", and with
            // nothing checked the list becomes just "0".
            if (checkEditAnyResource.Checked == true)
            {
                if (!string.IsNullOrEmpty(ChkResources))
                {
                    ChkResources = ChkResources + ", 0";
                }
                else
                {
                    ChkResources = "0";
                }
            }
            
            // This is reached with an empty list only when no resource is checked and the ANY box
            // is off. A null returned by GetCheckedResources after an error also stops here.
            if (string.IsNullOrEmpty(ChkResources))
            {
                MessageBox.Show("You must select at least one resource to view the report and/or check the 'ANY Resource' checkbox.", "Resources", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Each branch matches one report-type string, builds that report with the same four
            // filter arguments, and casts its DataSource to DataTable to test for rows before
            // printing or previewing.
            if ((string)(radioReportType.EditValue) == "Resource")
            {
                Scheduler.rptSchedulebyResource repSchedulebyResource = new rptSchedulebyResource(ChkResources, clients, startdate, enddate);
                if (((DataTable)repSchedulebyResource.DataSource).Rows.Count <= 0)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("There are no appointments in the selected date range.  Please select a different date range.", "Appointments", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // The using block disposes the print tool after printing, or after the modal
                // preview dialog is closed.
                using (ReportPrintTool printTool1 = new ReportPrintTool(repSchedulebyResource))
                {
                    // Invoke the Report's Print method. 
                    if (bPrint == true)
                        printTool1.Print();
                    else
                        printTool1.ShowPreviewDialog();
                }
            }
            else if ((string)(radioReportType.EditValue) == "Client")
            {
                Scheduler.rptScheduleByClient repSchedulebyClient = new rptScheduleByClient(ChkResources, clients, startdate, enddate);
                // Here the empty check runs inside the using block, so returning early still
                // disposes the print tool.
                using (ReportPrintTool printTool1 = new ReportPrintTool(repSchedulebyClient))
                {
                    if (((DataTable)repSchedulebyClient.DataSource).Rows.Count <= 0)
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show("There are no appointments in the selected date range.  Please select a different date range.", "Appointments", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    // Invoke the Report's Print method. 
                    if (bPrint == true)
                        printTool1.Print();
                    else
                        printTool1.ShowPreviewDialog();
                }
     
            }
            else if ((string)(radioReportType.EditValue) == "None")
            {
                Scheduler.rptScheduleByNone repSchedulebyNone = new rptScheduleByNone(ChkResources, clients, startdate, enddate);
                using (ReportPrintTool printTool1 = new ReportPrintTool(repSchedulebyNone))
                {
                    if (((DataTable)repSchedulebyNone.DataSource).Rows.Count <= 0)
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show("There are no appointments in the selected date range.  Please select a different date range.", "Appointments", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    // Invoke the Report's Print method. 
                    if (bPrint == true)
                        printTool1.Print();
                    else
                        printTool1.ShowPreviewDialog();
                }

            }
            else if ((string)(radioReportType.EditValue) == "AppointmentDetails")
            {
                rptAppointmentDetailsList repAppointmentDetailsList = new rptAppointmentDetailsList(ChkResources, clients, startdate, enddate);
                using (ReportPrintTool printTool1 = new ReportPrintTool(repAppointmentDetailsList))
                {
                    if (((DataTable)repAppointmentDetailsList.DataSource).Rows.Count <= 0)
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show("There are no appointments in the selected date range.  Please select a different date range.", "Appointments", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    // Invoke the Report's Print method. 
                    if (bPrint == true)
                        printTool1.Print();
                    else
                        printTool1.ShowPreviewDialog();
                }

            }
            else if ((string)(radioReportType.EditValue) == "ResourcesDetail")
            {
                rptSchedulebyResourceDetail repSchedulebyResourceDetail = new rptSchedulebyResourceDetail(ChkResources, clients, startdate, enddate);
                using (ReportPrintTool printTool1 = new ReportPrintTool(repSchedulebyResourceDetail))
                {
                    if (((DataTable)repSchedulebyResourceDetail.DataSource).Rows.Count <= 0)
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show("There are no appointments in the selected date range.  Please select a different date range.", "Appointments", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    // Invoke the Report's Print method. 
                    if (bPrint == true)
                        printTool1.Print();
                    else
                        printTool1.ShowPreviewDialog();
                }

            }
            else if ((string)(radioReportType.EditValue) == "ClientsDetail")
            {
                rptScheduleByClientDetail repSchedulebyClientDetail = new rptScheduleByClientDetail(ChkResources, clients, startdate, enddate);
                using (ReportPrintTool printTool1 = new ReportPrintTool(repSchedulebyClientDetail))
                {
                    if (((DataTable)repSchedulebyClientDetail.DataSource).Rows.Count <= 0)
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show("There are no appointments in the selected date range.  Please select a different date range.", "Appointments", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    // Invoke the Report's Print method. 
                    if (bPrint == true)
                        printTool1.Print();
                    else
                        printTool1.ShowPreviewDialog();
                }

            }
            else if ((string)(radioReportType.EditValue) == "ClientListDetail")
            {
                // This report takes none of the filters, so the resource, client and date choices
                // have no effect on it.
                rptClientListDetail repClientListDetail = new rptClientListDetail();
                using (ReportPrintTool printTool1 = new ReportPrintTool(repClientListDetail))
                {
                    if (((DataTable)repClientListDetail.DataSource).Rows.Count <= 0)
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show("There are no appointments in the selected date range.  Please select a different date range.", "Appointments", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    // Invoke the Report's Print method. 
                    if (bPrint == true)
                        printTool1.Print();
                    else
                        printTool1.ShowPreviewDialog();
                }

            }
        }

        /// <summary>
        /// The array is sized to the checked count and filled with each checked row's resource_id,
        /// then joined with commas. For example, checked ids 3 and 7 give "3,7", and no checked
        /// items give an empty string. On an exception the error is logged with prompting turned on
        /// and null is returned.
        /// </summary>
        private string GetCheckedResources()
        {
            try
            {
                string[] aryResources = new string[resourcesCheckedListBoxControl.CheckedItems.Count];
                int j = 0;
                foreach (DataRowView row in resourcesCheckedListBoxControl.CheckedItems)
                {
                    aryResources[j++] = row["resource_id"].ToString();
                }
                return string.Join(",", aryResources);
            }
            catch (Exception ex)
            {
                logger.SetPrompt(true, "");
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, (LogType.Both), (EventType.Error));
            }

            return null;

        }

        private void barSelectAllResources1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SelectAllResources();
        }

        private void barDeselectAllResources1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DeSelectAllResources();
        }

        /// <summary>
        /// Shared by barPrintReport and the ribbon's barPrint; both print directly without a
        /// preview.
        /// </summary>
        private void barPrintReport_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            PrintReport(true);
        }

        /// <summary>
        /// Shows the splash form as a modal dialog owned by this form.
        /// </summary>
        private void menuAbout_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            frmSplash popup = new frmSplash();
            popup.ShowDialog(this);
        }

        /// <summary>
        /// Recomputes the date bounds whenever the user switches between Previous and Custom.
        /// </summary>
        private void radioDateRange_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateDateRange();
        }

        /// <summary>
        /// For Custom, the picker dates are copied with their time cut to midnight and the picker
        /// is shown. For Previous, the start is a fixed early date, the end is today at midnight
        /// and the picker is hidden. Any other radio value leaves both fields unchanged.
        /// </summary>
        private void UpdateDateRange()
        {
            
            if (radioDateRange.EditValue.ToString() == "Custom")
            {
                startdate = popupDateRange1.StartDate.Date;
                enddate = popupDateRange1.EndDate.Date;
                popupDateRange1.Show();
            }
            else if (radioDateRange.EditValue.ToString() == "Previous")
            {
                startdate = new DateTime(1900, 1, 1);
                enddate = System.DateTime.Today;
                popupDateRange1.Hide();
            }
        }
    }
}
