namespace Scheduler
{
    partial class AppointmentsDistributionChart
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraPivotGrid.PivotGridGroup pivotGridGroup1 = new DevExpress.XtraPivotGrid.PivotGridGroup();
            DevExpress.XtraPivotGrid.PivotGridGroup pivotGridGroup2 = new DevExpress.XtraPivotGrid.PivotGridGroup();
            DevExpress.XtraPivotGrid.PivotGridGroup pivotGridGroup3 = new DevExpress.XtraPivotGrid.PivotGridGroup();
            DevExpress.XtraPivotGrid.PivotGridGroup pivotGridGroup4 = new DevExpress.XtraPivotGrid.PivotGridGroup();
            DevExpress.XtraCharts.XYDiagram3D xyDiagram3D1 = new DevExpress.XtraCharts.XYDiagram3D();
            DevExpress.XtraCharts.Bar3DSeriesLabel bar3DSeriesLabel1 = new DevExpress.XtraCharts.Bar3DSeriesLabel();
            DevExpress.XtraCharts.SideBySideBar3DSeriesView sideBySideBar3DSeriesView1 = new DevExpress.XtraCharts.SideBySideBar3DSeriesView();
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem1 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.XtraCharts.ChartTitle chartTitle1 = new DevExpress.XtraCharts.ChartTitle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AppointmentsDistributionChart));
            this.fieldappointmentstarttimeyear = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldappointmentstarttimemonth = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldappointmentstarttimeweek = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldappointmentstarttimeday = new DevExpress.XtraPivotGrid.PivotGridField();
            this.ribbon = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barPrintPreview = new DevExpress.XtraBars.BarListItem();
            this.barPrint = new DevExpress.XtraBars.BarListItem();
            this.barStartDate = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemDateEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.barEndDate = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemDateEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.barApplyFilter = new DevExpress.XtraBars.BarButtonItem();
            this.barShowColumnTotals = new DevExpress.XtraBars.BarCheckItem();
            this.barShowRowTotals = new DevExpress.XtraBars.BarCheckItem();
            this.barShowChart = new DevExpress.XtraBars.BarButtonItem();
            this.barHelp = new DevExpress.XtraBars.BarButtonItem();
            this.barClose = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonChart = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonFile = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonView = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonFilter = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonHelp = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonClose = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.repositoryItemRangeTrackBar1 = new DevExpress.XtraEditors.Repository.RepositoryItemRangeTrackBar();
            this.repositoryItemRangeTrackBar2 = new DevExpress.XtraEditors.Repository.RepositoryItemRangeTrackBar();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.appointmentsByResourceCountsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.appointmentCountsDataSet = new Scheduler.AppointmentCountsDataSet();
            this.appointmentsByResourceCountsTableAdapter = new Scheduler.AppointmentCountsDataSetTableAdapters.AppointmentsByResourceCountsTableAdapter();
            this.clientPanel = new DevExpress.XtraEditors.PanelControl();
            this.pivotGridControl2 = new DevExpress.XtraPivotGrid.PivotGridControl();
            this.fieldcntAppointments1 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldresourcename1 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
            this.dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.chartControl1 = new DevExpress.XtraCharts.ChartControl();
            this.pivotGridField2 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.dockManager1 = new DevExpress.XtraBars.Docking.DockManager(this.components);
            this.dockChart = new DevExpress.XtraBars.Docking.DockPanel();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit2.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRangeTrackBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRangeTrackBar2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.appointmentsByResourceCountsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.appointmentCountsDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clientPanel)).BeginInit();
            this.clientPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pivotGridControl2)).BeginInit();
            this.dockPanel1_Container.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram3D1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(bar3DSeriesLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBar3DSeriesView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).BeginInit();
            this.dockChart.SuspendLayout();
            this.SuspendLayout();
            // 
            // fieldappointmentstarttimeyear
            // 
            this.fieldappointmentstarttimeyear.AreaIndex = 0;
            this.fieldappointmentstarttimeyear.Caption = "Year";
            this.fieldappointmentstarttimeyear.FieldName = "appointment_starttime";
            this.fieldappointmentstarttimeyear.GroupInterval = DevExpress.XtraPivotGrid.PivotGroupInterval.DateYear;
            this.fieldappointmentstarttimeyear.Name = "fieldappointmentstarttimeyear";
            this.fieldappointmentstarttimeyear.SortOrder = DevExpress.XtraPivotGrid.PivotSortOrder.Descending;
            this.fieldappointmentstarttimeyear.UnboundFieldName = "fieldappointmentstarttimeyear";
            // 
            // fieldappointmentstarttimemonth
            // 
            this.fieldappointmentstarttimemonth.AreaIndex = 1;
            this.fieldappointmentstarttimemonth.Caption = "Month";
            this.fieldappointmentstarttimemonth.FieldName = "appointment_starttime";
            this.fieldappointmentstarttimemonth.GroupInterval = DevExpress.XtraPivotGrid.PivotGroupInterval.DateMonth;
            this.fieldappointmentstarttimemonth.Name = "fieldappointmentstarttimemonth";
            this.fieldappointmentstarttimemonth.UnboundFieldName = "fieldappointmentstarttimemonth";
            // 
            // fieldappointmentstarttimeweek
            // 
            this.fieldappointmentstarttimeweek.AreaIndex = 2;
            this.fieldappointmentstarttimeweek.Caption = "Week";
            this.fieldappointmentstarttimeweek.FieldName = "appointment_starttime";
            this.fieldappointmentstarttimeweek.GroupInterval = DevExpress.XtraPivotGrid.PivotGroupInterval.DateWeekOfMonth;
            this.fieldappointmentstarttimeweek.GroupIntervalNumericRange = 7;
            this.fieldappointmentstarttimeweek.Name = "fieldappointmentstarttimeweek";
            this.fieldappointmentstarttimeweek.UnboundFieldName = "fieldappointmentstarttimeweek";
            this.fieldappointmentstarttimeweek.ValueFormat.FormatString = "Week {0}";
            this.fieldappointmentstarttimeweek.ValueFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            // 
            // fieldappointmentstarttimeday
            // 
            this.fieldappointmentstarttimeday.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            this.fieldappointmentstarttimeday.AreaIndex = 0;
            this.fieldappointmentstarttimeday.Caption = "Day";
            this.fieldappointmentstarttimeday.FieldName = "appointment_starttime";
            this.fieldappointmentstarttimeday.GroupInterval = DevExpress.XtraPivotGrid.PivotGroupInterval.Date;
            this.fieldappointmentstarttimeday.Name = "fieldappointmentstarttimeday";
            this.fieldappointmentstarttimeday.UnboundFieldName = "fieldappointmentstarttimeday";
            // 
            // ribbon
            // 
            this.ribbon.ApplicationCaption = "Resource Utilization Analysis";
            this.ribbon.ApplicationDocumentCaption = "Non Recurring Schedules";
            this.ribbon.ApplicationIcon = global::Scheduler.Properties.Resources.ScheduFlow24;
            this.ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barPrintPreview,
            this.barPrint,
            this.barStartDate,
            this.barEndDate,
            this.barApplyFilter,
            this.barShowColumnTotals,
            this.barShowRowTotals,
            this.barShowChart,
            this.barHelp,
            this.barClose});
            this.ribbon.Location = new System.Drawing.Point(0, 0);
            this.ribbon.MaxItemId = 13;
            this.ribbon.Name = "ribbon";
            this.ribbon.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonChart});
            this.ribbon.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemRangeTrackBar1,
            this.repositoryItemRangeTrackBar2,
            this.repositoryItemDateEdit1,
            this.repositoryItemDateEdit2});
            this.ribbon.SelectedPage = this.ribbonChart;
            this.ribbon.ShowToolbarCustomizeItem = false;
            this.ribbon.Size = new System.Drawing.Size(1016, 143);
            this.ribbon.StatusBar = this.ribbonStatusBar;
            this.ribbon.Toolbar.ShowCustomizeItem = false;
            // 
            // barPrintPreview
            // 
            this.barPrintPreview.Caption = "Print Preview";
            this.barPrintPreview.Id = 2;
            this.barPrintPreview.LargeGlyph = global::Scheduler.Properties.Resources.document_view1;
            this.barPrintPreview.Name = "barPrintPreview";
            this.barPrintPreview.Strings.AddRange(new object[] {
            "Print Preview Chart",
            "Print Preview Grid"});
            this.barPrintPreview.ListItemClick += new DevExpress.XtraBars.ListItemClickEventHandler(this.barPrintPreview_ListItemClick);
            // 
            // barPrint
            // 
            this.barPrint.Caption = "Print";
            this.barPrint.Id = 4;
            this.barPrint.LargeGlyph = global::Scheduler.Properties.Resources.printer3;
            this.barPrint.Name = "barPrint";
            this.barPrint.Strings.AddRange(new object[] {
            "Print Chart",
            "Print Grid"});
            this.barPrint.ListItemClick += new DevExpress.XtraBars.ListItemClickEventHandler(this.barPrint_ListItemClick);
            // 
            // barStartDate
            // 
            this.barStartDate.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.barStartDate.Caption = "Start Date";
            this.barStartDate.Edit = this.repositoryItemDateEdit1;
            this.barStartDate.Glyph = global::Scheduler.Properties.Resources.flag_green;
            this.barStartDate.Id = 5;
            this.barStartDate.Name = "barStartDate";
            this.barStartDate.Width = 100;
            // 
            // repositoryItemDateEdit1
            // 
            this.repositoryItemDateEdit1.AutoHeight = false;
            this.repositoryItemDateEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemDateEdit1.Name = "repositoryItemDateEdit1";
            this.repositoryItemDateEdit1.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // barEndDate
            // 
            this.barEndDate.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.barEndDate.Caption = "End Date  ";
            this.barEndDate.Edit = this.repositoryItemDateEdit2;
            this.barEndDate.Glyph = global::Scheduler.Properties.Resources.flag_red;
            this.barEndDate.Id = 6;
            this.barEndDate.Name = "barEndDate";
            this.barEndDate.Width = 100;
            // 
            // repositoryItemDateEdit2
            // 
            this.repositoryItemDateEdit2.AutoHeight = false;
            this.repositoryItemDateEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemDateEdit2.Name = "repositoryItemDateEdit2";
            this.repositoryItemDateEdit2.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // barApplyFilter
            // 
            this.barApplyFilter.Caption = "Apply Filter";
            this.barApplyFilter.Id = 7;
            this.barApplyFilter.LargeGlyph = global::Scheduler.Properties.Resources.funnel1;
            this.barApplyFilter.Name = "barApplyFilter";
            this.barApplyFilter.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barApplyFilter_ItemClick);
            // 
            // barShowColumnTotals
            // 
            this.barShowColumnTotals.Caption = "Show Column Totals";
            this.barShowColumnTotals.Glyph = global::Scheduler.Properties.Resources.column;
            this.barShowColumnTotals.Id = 8;
            this.barShowColumnTotals.Name = "barShowColumnTotals";
            this.barShowColumnTotals.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barShowColumnTotals_CheckedChanged);
            // 
            // barShowRowTotals
            // 
            this.barShowRowTotals.Caption = "Show Row Totals";
            this.barShowRowTotals.Glyph = global::Scheduler.Properties.Resources.row;
            this.barShowRowTotals.Id = 9;
            this.barShowRowTotals.Name = "barShowRowTotals";
            this.barShowRowTotals.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barShowRowTotals_CheckedChanged);
            // 
            // barShowChart
            // 
            this.barShowChart.Caption = "Resource Utilization Chart";
            this.barShowChart.Glyph = global::Scheduler.Properties.Resources.chart1;
            this.barShowChart.Id = 10;
            this.barShowChart.Name = "barShowChart";
            this.barShowChart.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barShowChart.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barShowChart_ItemClick);
            // 
            // barHelp
            // 
            this.barHelp.Caption = "Help";
            this.barHelp.Glyph = global::Scheduler.Properties.Resources.help21;
            this.barHelp.Id = 11;
            this.barHelp.Name = "barHelp";
            this.barHelp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barHelp_ItemClick);
            // 
            // barClose
            // 
            this.barClose.Caption = "Close";
            this.barClose.Glyph = global::Scheduler.Properties.Resources.door1;
            this.barClose.Id = 12;
            this.barClose.Name = "barClose";
            this.barClose.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barClose_ItemClick);
            // 
            // ribbonChart
            // 
            this.ribbonChart.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonFile,
            this.ribbonView,
            this.ribbonFilter,
            this.ribbonHelp,
            this.ribbonClose});
            this.ribbonChart.Name = "ribbonChart";
            this.ribbonChart.Text = "Resource Utilization";
            // 
            // ribbonFile
            // 
            this.ribbonFile.ItemLinks.Add(this.barPrint);
            this.ribbonFile.ItemLinks.Add(this.barPrintPreview);
            this.ribbonFile.Name = "ribbonFile";
            this.ribbonFile.Text = "File";
            // 
            // ribbonView
            // 
            this.ribbonView.ItemLinks.Add(this.barShowChart);
            this.ribbonView.ItemLinks.Add(this.barShowColumnTotals, true);
            this.ribbonView.ItemLinks.Add(this.barShowRowTotals);
            this.ribbonView.Name = "ribbonView";
            this.ribbonView.Text = "View";
            // 
            // ribbonFilter
            // 
            this.ribbonFilter.ItemLinks.Add(this.barStartDate);
            this.ribbonFilter.ItemLinks.Add(this.barEndDate);
            this.ribbonFilter.ItemLinks.Add(this.barApplyFilter, true);
            this.ribbonFilter.Name = "ribbonFilter";
            this.ribbonFilter.Text = "Filter";
            // 
            // ribbonHelp
            // 
            this.ribbonHelp.ItemLinks.Add(this.barHelp);
            this.ribbonHelp.Name = "ribbonHelp";
            this.ribbonHelp.Text = "Help";
            // 
            // ribbonClose
            // 
            this.ribbonClose.ItemLinks.Add(this.barClose);
            this.ribbonClose.Name = "ribbonClose";
            this.ribbonClose.Text = "Close";
            // 
            // repositoryItemRangeTrackBar1
            // 
            this.repositoryItemRangeTrackBar1.Name = "repositoryItemRangeTrackBar1";
            // 
            // repositoryItemRangeTrackBar2
            // 
            this.repositoryItemRangeTrackBar2.Name = "repositoryItemRangeTrackBar2";
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 742);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon;
            this.ribbonStatusBar.Size = new System.Drawing.Size(1016, 25);
            // 
            // appointmentsByResourceCountsBindingSource
            // 
            this.appointmentsByResourceCountsBindingSource.DataMember = "AppointmentsByResourceCounts";
            this.appointmentsByResourceCountsBindingSource.DataSource = this.appointmentCountsDataSet;
            // 
            // appointmentCountsDataSet
            // 
            this.appointmentCountsDataSet.DataSetName = "AppointmentCountsDataSet";
            this.appointmentCountsDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // appointmentsByResourceCountsTableAdapter
            // 
            this.appointmentsByResourceCountsTableAdapter.ClearBeforeFill = true;
            // 
            // clientPanel
            // 
            this.clientPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.clientPanel.Controls.Add(this.pivotGridControl2);
            this.clientPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clientPanel.Location = new System.Drawing.Point(0, 143);
            this.clientPanel.Name = "clientPanel";
            this.clientPanel.Size = new System.Drawing.Size(1016, 399);
            this.clientPanel.TabIndex = 2;
            // 
            // pivotGridControl2
            // 
            this.pivotGridControl2.Cursor = System.Windows.Forms.Cursors.Default;
            this.pivotGridControl2.DataSource = this.appointmentsByResourceCountsBindingSource;
            this.pivotGridControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pivotGridControl2.Fields.AddRange(new DevExpress.XtraPivotGrid.PivotGridField[] {
            this.fieldcntAppointments1,
            this.fieldresourcename1,
            this.fieldappointmentstarttimeyear,
            this.fieldappointmentstarttimemonth,
            this.fieldappointmentstarttimeweek,
            this.fieldappointmentstarttimeday});
            pivotGridGroup1.Caption = "Year";
            pivotGridGroup1.Fields.Add(this.fieldappointmentstarttimeyear);
            pivotGridGroup1.Hierarchy = null;
            pivotGridGroup2.Caption = "Month";
            pivotGridGroup2.Fields.Add(this.fieldappointmentstarttimemonth);
            pivotGridGroup2.Hierarchy = null;
            pivotGridGroup3.Fields.Add(this.fieldappointmentstarttimeweek);
            pivotGridGroup3.Hierarchy = null;
            pivotGridGroup4.Caption = "Day";
            pivotGridGroup4.Fields.Add(this.fieldappointmentstarttimeday);
            pivotGridGroup4.Hierarchy = null;
            this.pivotGridControl2.Groups.AddRange(new DevExpress.XtraPivotGrid.PivotGridGroup[] {
            pivotGridGroup1,
            pivotGridGroup2,
            pivotGridGroup3,
            pivotGridGroup4});
            this.pivotGridControl2.Location = new System.Drawing.Point(0, 0);
            this.pivotGridControl2.Name = "pivotGridControl2";
            this.pivotGridControl2.OptionsChartDataSource.ProvideDataByColumns = false;
            this.pivotGridControl2.OptionsPrint.PrintFilterHeaders = DevExpress.Utils.DefaultBoolean.False;
            this.pivotGridControl2.OptionsPrint.PrintUnusedFilterFields = false;
            this.pivotGridControl2.OptionsView.ShowColumnTotals = false;
            this.pivotGridControl2.OptionsView.ShowDataHeaders = false;
            this.pivotGridControl2.Size = new System.Drawing.Size(1016, 399);
            this.pivotGridControl2.TabIndex = 0;
            this.pivotGridControl2.ToolTipController = this.toolTipController1;
            // 
            // fieldcntAppointments1
            // 
            this.fieldcntAppointments1.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.fieldcntAppointments1.AreaIndex = 0;
            this.fieldcntAppointments1.Caption = "Appointments";
            this.fieldcntAppointments1.FieldName = "cntAppointments";
            this.fieldcntAppointments1.Name = "fieldcntAppointments1";
            // 
            // fieldresourcename1
            // 
            this.fieldresourcename1.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            this.fieldresourcename1.AreaIndex = 0;
            this.fieldresourcename1.Caption = "Resource";
            this.fieldresourcename1.FieldName = "resource_name";
            this.fieldresourcename1.Name = "fieldresourcename1";
            // 
            // toolTipController1
            // 
            this.toolTipController1.AutoPopDelay = 10000;
            this.toolTipController1.Rounded = true;
            // 
            // dockPanel1_Container
            // 
            this.dockPanel1_Container.Controls.Add(this.chartControl1);
            this.dockPanel1_Container.Location = new System.Drawing.Point(3, 25);
            this.dockPanel1_Container.Name = "dockPanel1_Container";
            this.dockPanel1_Container.Size = new System.Drawing.Size(1010, 172);
            this.dockPanel1_Container.TabIndex = 0;
            // 
            // chartControl1
            // 
            this.chartControl1.DataSource = this.pivotGridControl2;
            xyDiagram3D1.AxisX.Range.ScrollingRange.SideMarginsEnabled = true;
            xyDiagram3D1.AxisX.Range.SideMarginsEnabled = true;
            xyDiagram3D1.AxisY.Range.ScrollingRange.SideMarginsEnabled = true;
            xyDiagram3D1.AxisY.Range.SideMarginsEnabled = true;
            xyDiagram3D1.RotationMatrixSerializable = "0.766044443118978;-0.219846310392954;0.604022773555054;0;0;0.939692620785908;0.342020143325669;0;-0.642787609686539;-0.262002630229385;0.719846310392954;0;0;0;0;1";
            xyDiagram3D1.RuntimeRotation = true;
            xyDiagram3D1.RuntimeScrolling = true;
            xyDiagram3D1.RuntimeZooming = true;
            xyDiagram3D1.ZoomPercent = 135;
            this.chartControl1.Diagram = xyDiagram3D1;
            this.chartControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartControl1.FillStyle.FillMode = DevExpress.XtraCharts.FillMode.Hatch;
            this.chartControl1.Location = new System.Drawing.Point(0, 0);
            this.chartControl1.Name = "chartControl1";
            this.chartControl1.OptionsPrint.SizeMode = DevExpress.XtraCharts.Printing.PrintSizeMode.Zoom;
            this.chartControl1.RuntimeSelection = true;
            this.chartControl1.SeriesDataMember = "Series";
            this.chartControl1.SeriesSerializable = new DevExpress.XtraCharts.Series[0];
            this.chartControl1.SeriesTemplate.ArgumentDataMember = "Arguments";
            bar3DSeriesLabel1.LineVisible = true;
            bar3DSeriesLabel1.Visible = true;
            this.chartControl1.SeriesTemplate.Label = bar3DSeriesLabel1;
            this.chartControl1.SeriesTemplate.ValueDataMembersSerializable = "Values";
            this.chartControl1.SeriesTemplate.View = sideBySideBar3DSeriesView1;
            this.chartControl1.Size = new System.Drawing.Size(1010, 172);
            toolTipTitleItem1.Appearance.Image = global::Scheduler.Properties.Resources.table_sql_select;
            toolTipTitleItem1.Appearance.Options.UseImage = true;
            toolTipTitleItem1.Image = global::Scheduler.Properties.Resources.table_sql_select;
            toolTipTitleItem1.Text = "Select grid data to update the chart";
            toolTipItem1.LeftIndent = 6;
            toolTipTitleItem2.LeftIndent = 6;
            toolTipTitleItem2.Text = "Left Mouse button to rotate. Mouse Wheel to zoom.";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            superToolTip1.Items.Add(toolTipSeparatorItem1);
            superToolTip1.Items.Add(toolTipTitleItem2);
            this.toolTipController1.SetSuperTip(this.chartControl1, superToolTip1);
            this.chartControl1.TabIndex = 1;
            chartTitle1.Text = "Schedules By Resource";
            this.chartControl1.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] {
            chartTitle1});
            this.toolTipController1.SetToolTip(this.chartControl1, "Left Mouse button to rotate. Mouse Wheel to zoom.");
            // 
            // pivotGridField2
            // 
            this.pivotGridField2.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            this.pivotGridField2.AreaIndex = 0;
            this.pivotGridField2.FieldName = "appointment_starttime";
            this.pivotGridField2.Name = "pivotGridField2";
            // 
            // dockManager1
            // 
            this.dockManager1.Form = this;
            this.dockManager1.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
            this.dockChart});
            this.dockManager1.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "System.Windows.Forms.StatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl"});
            // 
            // dockChart
            // 
            this.dockChart.Controls.Add(this.dockPanel1_Container);
            this.dockChart.Dock = DevExpress.XtraBars.Docking.DockingStyle.Bottom;
            this.dockChart.FloatSize = new System.Drawing.Size(476, 317);
            this.dockChart.FloatVertical = true;
            this.dockChart.ID = new System.Guid("4130121b-e970-4d1c-99ca-1c967c563d45");
            this.dockChart.Location = new System.Drawing.Point(0, 542);
            this.dockChart.Name = "dockChart";
            this.dockChart.OriginalSize = new System.Drawing.Size(200, 200);
            this.dockChart.Size = new System.Drawing.Size(1016, 200);
            this.dockChart.Text = "Resource Utilization Chart";
            // 
            // AppointmentsDistributionChart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1016, 767);
            this.Controls.Add(this.clientPanel);
            this.Controls.Add(this.dockChart);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "AppointmentsDistributionChart";
            this.Ribbon = this.ribbon;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "Non Recurring Schedules - Resource Utilization Analysis";
            this.Load += new System.EventHandler(this.AppointmentsDistributionChart_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit2.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRangeTrackBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRangeTrackBar2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.appointmentsByResourceCountsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.appointmentCountsDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clientPanel)).EndInit();
            this.clientPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pivotGridControl2)).EndInit();
            this.dockPanel1_Container.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(xyDiagram3D1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(bar3DSeriesLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBar3DSeriesView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).EndInit();
            this.dockChart.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonChart;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonFile;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private Scheduler.AppointmentCountsDataSetTableAdapters.AppointmentsByResourceCountsTableAdapter appointmentsByResourceCountsTableAdapter;
        private AppointmentCountsDataSet appointmentCountsDataSet;
        private System.Windows.Forms.BindingSource appointmentsByResourceCountsBindingSource;
        private DevExpress.XtraEditors.PanelControl clientPanel;
        private DevExpress.XtraPivotGrid.PivotGridControl pivotGridControl2;
        private DevExpress.XtraPivotGrid.PivotGridField fieldcntAppointments1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldresourcename1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldappointmentstarttimeyear;
        private DevExpress.XtraPivotGrid.PivotGridField fieldappointmentstarttimemonth;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField2;
        private DevExpress.XtraPivotGrid.PivotGridField fieldappointmentstarttimeweek;
        private DevExpress.XtraPivotGrid.PivotGridField fieldappointmentstarttimeday;
        private DevExpress.XtraBars.Docking.DockManager dockManager1;
        private DevExpress.XtraBars.Docking.DockPanel dockChart;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
        private DevExpress.XtraEditors.Repository.RepositoryItemRangeTrackBar repositoryItemRangeTrackBar2;
        private DevExpress.XtraEditors.Repository.RepositoryItemRangeTrackBar repositoryItemRangeTrackBar1;
        private DevExpress.XtraBars.BarListItem barPrintPreview;
        private DevExpress.XtraBars.BarListItem barPrint;
        private DevExpress.Utils.ToolTipController toolTipController1;
        private DevExpress.XtraBars.BarEditItem barStartDate;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonFilter;
        private DevExpress.XtraBars.BarEditItem barEndDate;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit2;
        private DevExpress.XtraBars.BarButtonItem barApplyFilter;
        private DevExpress.XtraCharts.ChartControl chartControl1;
        private DevExpress.XtraBars.BarCheckItem barShowColumnTotals;
        private DevExpress.XtraBars.BarCheckItem barShowRowTotals;
        private DevExpress.XtraBars.BarButtonItem barShowChart;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonView;
        private DevExpress.XtraBars.BarButtonItem barHelp;
        private DevExpress.XtraBars.BarButtonItem barClose;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonHelp;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonClose;
    }
}
