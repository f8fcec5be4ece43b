namespace Scheduler
{
    public partial class frmMain : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        void InitializeComponentPart3()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            DevExpress.XtraScheduler.TimeRuler timeRuler1 = new DevExpress.XtraScheduler.TimeRuler();
            DevExpress.XtraScheduler.TimeScaleWeek timeScaleWeek1 = new DevExpress.XtraScheduler.TimeScaleWeek();
            DevExpress.XtraScheduler.TimeScaleDay timeScaleDay1 = new DevExpress.XtraScheduler.TimeScaleDay();
            DevExpress.XtraScheduler.TimeScaleHour timeScaleHour1 = new DevExpress.XtraScheduler.TimeScaleHour();
            DevExpress.XtraScheduler.TimeScaleFixedInterval timeScaleFixedInterval1 = new DevExpress.XtraScheduler.TimeScaleFixedInterval();
            DevExpress.XtraScheduler.TimeRuler timeRuler2 = new DevExpress.XtraScheduler.TimeRuler();
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem1 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.XtraBars.Ribbon.GalleryItemGroup galleryItemGroup1 = new DevExpress.XtraBars.Ribbon.GalleryItemGroup();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem3 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem2 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem4 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem5 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            this.gridViewSearchResults.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(242)))), ((int)(((byte)(254)))));
            this.gridViewSearchResults.Appearance.EvenRow.Options.UseBackColor = true;
            this.gridView1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.grdTasks_MouseMove);
            this.coldrag_appointment_id.Caption = "ID";
            this.coldrag_appointment_id.FieldName = "drag_appointment_id";
            this.coldrag_appointment_id.Name = "coldrag_appointment_id";
            this.coldrag_appointment_id.OptionsColumn.ReadOnly = true;
            this.coldrag_appointment_name.Caption = "Appointment Template Name";
            this.coldrag_appointment_name.FieldName = "drag_appointment_name";
            this.coldrag_appointment_name.Name = "coldrag_appointment_name";
            this.coldrag_appointment_name.Visible = true;
            this.coldrag_appointment_name.VisibleIndex = 0;
            this.coldrag_appointment_subject.Caption = "Subject";
            this.coldrag_appointment_subject.FieldName = "drag_appointment_subject";
            this.coldrag_appointment_subject.Name = "coldrag_appointment_subject";
            this.coldrag_appointment_description.Caption = "Description";
            this.coldrag_appointment_description.FieldName = "drag_appointment_description";
            this.coldrag_appointment_description.Name = "coldrag_appointment_description";
            this.coldrag_appointment_duration.Caption = "Duration";
            this.coldrag_appointment_duration.ColumnEdit = this.repSpinEdit;
            this.coldrag_appointment_duration.FieldName = "drag_appointment_duration";
            this.coldrag_appointment_duration.Name = "coldrag_appointment_duration";
            this.repSpinEdit.AutoHeight = false;
            this.repSpinEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repSpinEdit.Mask.EditMask = "N00";
            this.repSpinEdit.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.repSpinEdit.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.repSpinEdit.Name = "repSpinEdit";
            this.coldrag_appointment_label_id.Caption = "Label";
            this.coldrag_appointment_label_id.ColumnEdit = this.repLabel;
            this.coldrag_appointment_label_id.FieldName = "drag_appointment_label_id";
            this.coldrag_appointment_label_id.Name = "coldrag_appointment_label_id";
            this.repLabel.AutoHeight = false;
            this.repLabel.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repLabel.Name = "repLabel";
            this.coldrag_appointment_status_id.Caption = "Status";
            this.coldrag_appointment_status_id.ColumnEdit = this.repStatus;
            this.coldrag_appointment_status_id.FieldName = "drag_appointment_status_id";
            this.coldrag_appointment_status_id.Name = "coldrag_appointment_status_id";
            this.repStatus.AutoHeight = false;
            this.repStatus.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repStatus.Name = "repStatus";
            this.dockClientSearchResults.Controls.Add(this.controlContainer3);
            this.dockClientSearchResults.Dock = DevExpress.XtraBars.Docking.DockingStyle.Bottom;
            this.dockClientSearchResults.FloatVertical = true;
            this.dockClientSearchResults.ID = new System.Guid("27ee65cb-d8dc-4ea6-abb3-d56c3828b242");
            this.dockClientSearchResults.Location = new System.Drawing.Point(0, (409 + 100));
            this.dockClientSearchResults.Name = "dockClientSearchResults";
            this.dockClientSearchResults.OriginalSize = new System.Drawing.Size(200, 200);
            this.dockClientSearchResults.SavedDock = DevExpress.XtraBars.Docking.DockingStyle.Bottom;
            this.dockClientSearchResults.SavedIndex = 1;
            this.dockClientSearchResults.Size = new System.Drawing.Size(805, 200);
            this.dockClientSearchResults.Text = "Search Results";
            this.dockClientSearchResults.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
            this.controlContainer3.Controls.Add(this.gridSearchResults);
            this.controlContainer3.Location = new System.Drawing.Point(3, 25);
            this.controlContainer3.Name = "controlContainer3";
            this.controlContainer3.Size = new System.Drawing.Size(799, 172);
            this.controlContainer3.TabIndex = 0;
            this.gridSearchResults.DataSource = this.scheduleBindingSource;
            this.gridSearchResults.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridSearchResults.EmbeddedNavigator.Buttons.Append.Enabled = false;
            this.gridSearchResults.EmbeddedNavigator.Buttons.Append.Visible = false;
            this.gridSearchResults.EmbeddedNavigator.Buttons.CancelEdit.Enabled = false;
            this.gridSearchResults.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
            this.gridSearchResults.EmbeddedNavigator.Buttons.Edit.Enabled = false;
            this.gridSearchResults.EmbeddedNavigator.Buttons.Edit.Visible = false;
            this.gridSearchResults.EmbeddedNavigator.Buttons.EndEdit.Enabled = false;
            this.gridSearchResults.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
            this.gridSearchResults.EmbeddedNavigator.Buttons.NextPage.Enabled = false;
            this.gridSearchResults.EmbeddedNavigator.Buttons.NextPage.Visible = false;
            this.gridSearchResults.EmbeddedNavigator.Buttons.PrevPage.Enabled = false;
            this.gridSearchResults.EmbeddedNavigator.Buttons.PrevPage.Visible = false;
            this.gridSearchResults.EmbeddedNavigator.Buttons.Remove.Enabled = false;
            this.gridSearchResults.EmbeddedNavigator.Buttons.Remove.Visible = false;
            this.gridSearchResults.EmbeddedNavigator.TextStringFormat = "Appointment {0} of {1}";
            this.gridSearchResults.Location = new System.Drawing.Point(0, 0);
            this.gridSearchResults.MainView = this.gridViewSearchResults;
            this.gridSearchResults.Name = "gridSearchResults";
            this.gridSearchResults.Size = new System.Drawing.Size(799, 172);
            this.gridSearchResults.TabIndex = 0;
            this.gridSearchResults.UseEmbeddedNavigator = true;
            this.gridSearchResults.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewSearchResults});
            this.scheduleBindingSource.DataMember = "Schedule";
            this.scheduleBindingSource.DataSource = this.dsSchedule;
            this.dsSchedule.DataSetName = "dsSchedule";
            this.dsSchedule.EnforceConstraints = false;
            this.dsSchedule.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            this.gridViewSearchResults.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridResourceName,
            this.gridAppointmentID,
            this.gridSubject,
            this.gridStartTime,
            this.gridEndTime,
            this.gridLocation,
            this.gridClientName,
            this.gridLabel,
            this.gridStatus,
            this.colappointment_guid});
            this.gridViewSearchResults.CustomizationFormBounds = new System.Drawing.Rectangle(986, 459, 208, 170);
            this.gridViewSearchResults.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridViewSearchResults.GridControl = this.gridSearchResults;
            this.gridViewSearchResults.Name = "gridViewSearchResults";
            this.gridViewSearchResults.OptionsBehavior.AllowIncrementalSearch = true;
            this.gridViewSearchResults.OptionsBehavior.Editable = false;
            this.gridViewSearchResults.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewSearchResults.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gridViewSearchResults.OptionsView.EnableAppearanceEvenRow = true;
            this.gridViewSearchResults.OptionsView.ShowGroupPanel = false;
            this.gridViewSearchResults.OptionsView.ShowIndicator = false;
            this.gridViewSearchResults.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridStartTime, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.gridViewSearchResults.Click += new System.EventHandler(this.gridViewSearchResults_Click);
            this.gridResourceName.Caption = "Employee/Resource";
            this.gridResourceName.FieldName = "resource_name";
            this.gridResourceName.Name = "gridResourceName";
            this.gridResourceName.Visible = true;
            this.gridResourceName.VisibleIndex = 3;
            this.gridResourceName.Width = 118;
            this.gridAppointmentID.Caption = "Appointment ID";
            this.gridAppointmentID.FieldName = "appointment_id";
            this.gridAppointmentID.Name = "gridAppointmentID";
            this.gridAppointmentID.Width = 76;
            this.gridSubject.Caption = "Subject";
            this.gridSubject.FieldName = "appointment_subject";
            this.gridSubject.MinWidth = 250;
            this.gridSubject.Name = "gridSubject";
            this.gridSubject.Visible = true;
            this.gridSubject.VisibleIndex = 2;
            this.gridSubject.Width = 250;
            this.gridStartTime.Caption = "Start Time";
            this.gridStartTime.DisplayFormat.FormatString = "g";
            this.gridStartTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridStartTime.FieldName = "appointment_starttime";
            this.gridStartTime.MinWidth = 120;
            this.gridStartTime.Name = "gridStartTime";
            this.gridStartTime.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
            this.gridStartTime.Visible = true;
            this.gridStartTime.VisibleIndex = 0;
            this.gridStartTime.Width = 120;
            this.gridEndTime.Caption = "End Time";
            this.gridEndTime.DisplayFormat.FormatString = "g";
            this.gridEndTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridEndTime.FieldName = "appointment_endtime";
            this.gridEndTime.MinWidth = 120;
            this.gridEndTime.Name = "gridEndTime";
            this.gridEndTime.Visible = true;
            this.gridEndTime.VisibleIndex = 1;
            this.gridEndTime.Width = 120;
            this.gridLocation.Caption = "Location";
            this.gridLocation.FieldName = "appointment_location";
            this.gridLocation.Name = "gridLocation";
            this.gridLocation.Visible = true;
            this.gridLocation.VisibleIndex = 4;
            this.gridLocation.Width = 80;
            this.gridClientName.Caption = "Client Name";
            this.gridClientName.FieldName = "client_name";
            this.gridClientName.Name = "gridClientName";
            this.gridClientName.Width = 128;
            this.gridLabel.Caption = "Label";
            this.gridLabel.FieldName = "label_displayname";
            this.gridLabel.Name = "gridLabel";
            this.gridLabel.Visible = true;
            this.gridLabel.VisibleIndex = 5;
            this.gridLabel.Width = 50;
            this.gridStatus.Caption = "Status";
            this.gridStatus.FieldName = "status_displayname";
            this.gridStatus.Name = "gridStatus";
            this.gridStatus.Visible = true;
            this.gridStatus.VisibleIndex = 6;
            this.gridStatus.Width = 57;
            this.colappointment_guid.Caption = "appointment_guid";
            this.colappointment_guid.FieldName = "appointment_guid";
            this.colappointment_guid.Name = "colappointment_guid";
            this.panelUpperRight.Controls.Add(this.dockCalendar);
            this.panelUpperRight.Controls.Add(this.dockResources);
            this.panelUpperRight.Controls.Add(this.dockLabel);
            this.panelUpperRight.Dock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            this.panelUpperRight.ID = new System.Guid("68b5d561-8116-4f79-94e3-6c5d8cc56b63");
            this.panelUpperRight.Location = new System.Drawing.Point(973, 155);
            this.panelUpperRight.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelUpperRight.Name = "panelUpperRight";
            this.panelUpperRight.OriginalSize = new System.Drawing.Size(200, 200);
            this.panelUpperRight.Size = new System.Drawing.Size(200, 718);
            this.panelUpperRight.TabsScroll = true;
            this.panelUpperRight.Text = "panelContainer1";
            this.dockCalendar.Controls.Add(this.dockPanel1_Container);
            this.dockCalendar.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.dockCalendar.FloatVertical = true;
            this.dockCalendar.Hint = "CTRL + Click Adds a Date. Shift + Click selects a range.";
            this.dockCalendar.ID = new System.Guid("3cc4de61-c99e-4c39-a71c-c9946b86bb77");
            this.dockCalendar.Location = new System.Drawing.Point(0, 0);
            this.dockCalendar.Margin = new System.Windows.Forms.Padding(0);
            this.dockCalendar.Name = "dockCalendar";
            this.dockCalendar.OriginalSize = new System.Drawing.Size(200, 253);
            this.dockCalendar.Size = new System.Drawing.Size(200, 252);
            this.dockCalendar.TabText = "Date Navigator";
            this.dockCalendar.Text = "Date Navigator";
            this.dockPanel1_Container.Controls.Add(this.dateNavigator);
            this.dockPanel1_Container.Location = new System.Drawing.Point(4, 24);
            this.dockPanel1_Container.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dockPanel1_Container.Name = "dockPanel1_Container";
            this.dockPanel1_Container.Size = new System.Drawing.Size(192, 224);
            this.dockPanel1_Container.TabIndex = 0;
            this.dateNavigator.BoldAppointmentDates = false;
            this.dateNavigator.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dateNavigator.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dateNavigator.HotDate = null;
            this.dateNavigator.Location = new System.Drawing.Point(0, 0);
            this.dateNavigator.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dateNavigator.Name = "dateNavigator";
            this.dateNavigator.SchedulerControl = this.schedulerControl;
            this.dateNavigator.Size = new System.Drawing.Size(192, 224);
            this.dateNavigator.TabIndex = 0;
            this.dateNavigator.Enter += new System.EventHandler(this.dateNavigator1_Enter);
            this.schedulerControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.schedulerControl.Location = new System.Drawing.Point(2, (21 + 3));
            this.schedulerControl.LookAndFeel.SkinName = "Lilian";
            this.schedulerControl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.schedulerControl.MenuManager = this.ribbonControl1;
            this.schedulerControl.Name = "schedulerControl";
            this.schedulerControl.OptionsBehavior.RecurrentAppointmentEditAction = DevExpress.XtraScheduler.RecurrentAppointmentAction.Cancel;
            this.schedulerControl.OptionsBehavior.RemindersFormDefaultAction = DevExpress.XtraScheduler.RemindersFormDefaultAction.Custom;
            this.schedulerControl.OptionsCustomization.AllowAppointmentConflicts = DevExpress.XtraScheduler.AppointmentConflictsMode.Custom;
            this.schedulerControl.OptionsCustomization.AllowAppointmentCreate = DevExpress.XtraScheduler.UsedAppointmentType.Custom;
            this.schedulerControl.OptionsCustomization.AllowAppointmentDelete = DevExpress.XtraScheduler.UsedAppointmentType.Custom;
            this.schedulerControl.OptionsCustomization.AllowAppointmentDrag = DevExpress.XtraScheduler.UsedAppointmentType.Custom;
            this.schedulerControl.OptionsCustomization.AllowAppointmentDragBetweenResources = DevExpress.XtraScheduler.UsedAppointmentType.Custom;
            this.schedulerControl.OptionsCustomization.AllowAppointmentEdit = DevExpress.XtraScheduler.UsedAppointmentType.Custom;
            this.schedulerControl.OptionsRangeControl.RangeMaximum = new System.DateTime(((2016 + 10)- 10), 4, 1, 0, 0, 0, 0);
            this.schedulerControl.OptionsRangeControl.RangeMinimum = new System.DateTime(((2016 + 10)- 10), 1, 1, 0, 0, 0, 0);
            this.schedulerControl.OptionsView.ToolTipVisibility = DevExpress.XtraScheduler.ToolTipVisibility.Never;
            this.helpProvider.SetShowHelp(this.schedulerControl, true);
            this.schedulerControl.Size = new System.Drawing.Size(969, 692);
            this.schedulerControl.Start = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.schedulerControl.Storage = this.schedulerStorage;
            this.schedulerControl.TabIndex = 5;
            this.schedulerControl.Text = "schedulerControl1";
            this.schedulerControl.ToolTipController = this.toolTipController;
            this.schedulerControl.Views.DayView.Appearance.Appointment.Options.UseTextOptions = true;
            this.schedulerControl.Views.DayView.Appearance.Appointment.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.schedulerControl.Views.DayView.NavigationButtonVisibility = DevExpress.XtraScheduler.NavigationButtonVisibility.Never;
            timeRuler1.ShowMinutes = true;
            this.schedulerControl.Views.DayView.TimeRulers.Add(timeRuler1);
            this.schedulerControl.Views.DayView.VisibleTime.End = System.TimeSpan.Parse((((23 + 3)- 3)) + ":00:00");
            this.schedulerControl.Views.DayView.VisibleTime.Start = System.TimeSpan.Parse((((1 + 12)- 12)) + ":00:00");
            this.schedulerControl.Views.DayView.WorkTime.End = System.TimeSpan.Parse((((17 + 3)- 3)) + ":00:00");
            this.schedulerControl.Views.DayView.WorkTime.Start = System.TimeSpan.Parse(((10 + 12)- 12) + ":00:00");
            this.schedulerControl.Views.MonthView.NavigationButtonVisibility = DevExpress.XtraScheduler.NavigationButtonVisibility.Never;
            this.schedulerControl.Views.TimelineView.NavigationButtonVisibility = DevExpress.XtraScheduler.NavigationButtonVisibility.Never;
            timeScaleHour1.Enabled = false;
            timeScaleFixedInterval1.Enabled = false;
            this.schedulerControl.Views.TimelineView.Scales.Add(((DevExpress.XtraScheduler.TimeScale)(timeScaleWeek1)));
            this.schedulerControl.Views.TimelineView.Scales.Add(((DevExpress.XtraScheduler.TimeScale)(timeScaleDay1)));
            this.schedulerControl.Views.TimelineView.Scales.Add(((DevExpress.XtraScheduler.TimeScale)(timeScaleHour1)));
            this.schedulerControl.Views.TimelineView.Scales.Add(((DevExpress.XtraScheduler.TimeScale)(timeScaleFixedInterval1)));
            this.schedulerControl.Views.WeekView.NavigationButtonVisibility = DevExpress.XtraScheduler.NavigationButtonVisibility.Never;
            this.schedulerControl.Views.WorkWeekView.NavigationButtonVisibility = DevExpress.XtraScheduler.NavigationButtonVisibility.Never;
            this.schedulerControl.Views.WorkWeekView.TimeRulers.Add(timeRuler2);
            this.schedulerControl.SelectionChanged += new System.EventHandler(this.schedulerControl_SelectionChanged);
            this.schedulerControl.ActiveViewChanged += new System.EventHandler(this.schedulerControl_ActiveViewChanged);
            this.schedulerControl.InitAppointmentDisplayText += new DevExpress.XtraScheduler.AppointmentDisplayTextEventHandler(this.schedulerControl_InitAppointmentDisplayText);
            this.schedulerControl.AllowAppointmentDrag += new DevExpress.XtraScheduler.AppointmentOperationEventHandler(this.schedulerControl_AllowAppointmentDrag);
            this.schedulerControl.AllowAppointmentDragBetweenResources += new DevExpress.XtraScheduler.AppointmentOperationEventHandler(this.schedulerControl_AllowAppointmentDragBetweenResources);
            this.schedulerControl.AllowAppointmentDelete += new DevExpress.XtraScheduler.AppointmentOperationEventHandler(this.schedulerControl_AllowAppointmentDelete);
            this.schedulerControl.AllowAppointmentCreate += new DevExpress.XtraScheduler.AppointmentOperationEventHandler(this.schedulerControl_AllowAppointmentCreate);
            this.schedulerControl.AllowAppointmentEdit += new DevExpress.XtraScheduler.AppointmentOperationEventHandler(this.schedulerControl_AllowAppointmentEdit);
            this.schedulerControl.AppointmentDrag += new DevExpress.XtraScheduler.AppointmentDragEventHandler(this.schedulerControl_AppointmentDrag);
            this.schedulerControl.AllowAppointmentConflicts += new DevExpress.XtraScheduler.AppointmentConflictEventHandler(this.schedulerControl_AllowAppointmentConflicts);
            this.schedulerControl.PreparePopupMenu += new DevExpress.XtraScheduler.PreparePopupMenuEventHandler(this.schedulerControl_PreparePopupMenu);
            this.schedulerControl.InitNewAppointment += new DevExpress.XtraScheduler.AppointmentEventHandler(this.schedulerControl_InitNewAppointment);
            this.schedulerControl.EditAppointmentFormShowing += new DevExpress.XtraScheduler.AppointmentFormEventHandler(this.schedulerControl_EditAppointmentFormShowing);
            this.schedulerControl.InplaceEditorShowing += new DevExpress.XtraScheduler.InplaceEditorEventHandler(this.schedulerControl_InplaceEditorShowing);
            this.schedulerControl.RemindersFormShowing += new DevExpress.XtraScheduler.RemindersFormEventHandler(this.schedulerControl_RemindersFormShowing);
            this.schedulerControl.DateNavigatorQueryActiveViewType += new DevExpress.XtraScheduler.DateNavigatorQueryActiveViewTypeHandler(this.schedulerControl_DateNavigatorQueryActiveViewType);
            this.schedulerControl.Enter += new System.EventHandler(this.schedulerControl_Enter);
            this.schedulerControl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.schedulerControl_KeyDown);
            this.schedulerControl.MouseDown += new System.Windows.Forms.MouseEventHandler(this.schedulerControl_MouseDown);
            this.schedulerControl.MouseUp += new System.Windows.Forms.MouseEventHandler(this.schedulerControl_MouseUp);
            this.ribbonControl1.ApplicationCaption = "{0}";
            this.ribbonControl1.ApplicationIcon = ((System.Drawing.Bitmap)(resources.GetObject("ribbonControl1.ApplicationIcon")));
            this.ribbonControl1.ExpandCollapseItem.Id = 0;
            this.ribbonControl1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl1.ExpandCollapseItem,
            this.barStaticItem1,
            this.barStaticItem2,
            this.barSubItem1,
            this.menuFile,
            this.menuEdit,
            this.menuView,
            this.menuHelpMenu,
            this.barLargeButtonItem1,
            this.barStatusPanel,
            this.barButtonItem2,
            this.barLargeButtonItem2,
            this.barRefresh,
            this.barAutoRefresh,
            this.barWorkWeekView,
            this.barWeekView,
            this.barMonthView,
            this.barRefreshResources,
            this.barLargeButtonItem3,
            this.barClose,
            this.barNewAppointment,
            this.barSubItem6,
            this.barLinkContainerItem1,
            this.barSubItem7,
            this.barStaticItem4,
            this.barEditSearch,
            this.barLinkContainerItem2,
            this.barSearchDates,
            this.barButtonItem3,
            this.barEditProgress,
            this.barProgressBar,
            this.barSpring,
            this.barGroupByResource,
            this.barGroupByCalendar,
            this.barGroupByNone,
            this.barDataChanges,
            this.barSpringer,
            this.menuRegister,
            this.menuTools,
            this.barHelp,
            this.menuExit,
            this.menuNewAppointment,
            this.barConnectServer,
            this.menuDayView,
            this.menuWorkWeekView,
            this.menuWeekView,
            this.menuMonthView,
            this.menuPreferences,
            this.menuRegisterTrial,
            this.menuBuyNow,
            this.menuHelp,
            this.menuAbout,
            this.menuGroupByNone,
            this.menuGroupByResource,
            this.menuGroupByCalendar,
            this.barConnectToServer,
            this.menuCalendar,
            this.menuResourceListNav,
            this.menuCalendarNav,
            this.menuSearchNav,
            this.menuClients,
            this.barAddResource,
            this.barAddClient,
            this.menuSelectAllAppointments,
            this.barSelectAllAppointments,
            this.menuAddClient,
            this.menuPrintPreview,
            this.barPrintPreview,
            this.barPrint,
            this.barPageSetup,
            this.menuBackup,
            this.menuClientsForm,
            this.menuNewRecurringAppointment,
            this.menuRestoreDefaultLayout,
            this.menuResourcesForm,
            this.barCheckItem1,
            this.barCheckItem2,
            this.barCheckItem3,
            this.barSubItem2,
            this.barButtonItem1,
            this.menuLogin,
            this.menuChangeAdminPassword,
            this.menuRefreshClient,
            this.barRefreshClient,
            this.barReconnect1,
            this.menuCut,
            this.menuPaste,
            this.menuCopy,
            this.barCut,
            this.barCopy,
            this.barPaste,
            this.menuSupportForum,
            this.menuRequestFeatures,
            this.barCalendarPrintPreview,
            this.menuReports,
            this.barSchedulesByClient,
            this.barSchedulesByResource,
            this.barSchedulesByNone,
            this.barOutlookImport,
            this.barPreferences,
            this.barTimeline,
            this.barButtonItem6,
            this.barButtonItem7,
            this.barButtonGroup1,
            this.barButtonGroup2,
            this.barStaticItem3,
            this.barConfigurationWizard,
            this.barChartAppointmentDistributions,
            this.barImportData,
            this.barAddAppointmentTemplate,
            this.barLabels,
            this.barStatuses,
            this.barSynchronizeOutlook,
            this.barClientsList,
            this.barClientBirthdays,
            this.barResourcesList,
            this.barResourceBirthdays,
            this.barAppointmentDetails,
            this.barQuickViewLabel,
            this.barLabelSubfilterEnabled,
            this.barViewDaily,
            this.rgbiSkins,
            this.iPaintStyle,
            this.barSaveLayout,
            this.barAppointmentTemplate,
            this.barNewResource,
            this.barRefreshResource,
            this.barButtonItem5,
            this.barButtonItem9,
            this.barButtonItem10,
            this.ribbonGalleryBarItem1,
            this.barAppointmentsDistribution,
            this.barAutoRefreshStatus,
            this.barTemplatesNavigator,
            this.barQuickViewNavigator,
            this.barLabelsNavigator,
            this.barManageUsers,
            this.barManageGroups,
            this.barButtonItem4,
            this.barLogout,
            this.barChangeUserPassword,
            this.barRefreshAllData,
            this.barRegistrationWizard,
            this.barPrintPreviewAppointment,
            this.barButtonGroup3,
            this.barDiagnostics,
            this.barGettingStarted,
            this.menuSubscribe,
            this.barAddMobileUser,
            this.barLogin,
            this.barPrintSchedules,
            this.barCarouselView,
            this.barButtonItem12,
            this.barButtonItem13});
            this.ribbonControl1.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ribbonControl1.MaxItemId = 79;
            this.ribbonControl1.MiniToolbars.Add(this.ribbonMiniToolbar1);
            this.ribbonControl1.Name = "ribbonControl1";
            this.ribbonControl1.PageCategories.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageCategory[] {
            this.ribbonCategoryQuickView,
            this.ribbonCategoryTemplates});
            this.ribbonControl1.PageHeaderItemLinks.Add(this.barEditSearch);
            this.ribbonControl1.PageHeaderItemLinks.Add(this.barSearchDates);
            this.ribbonControl1.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonFile,
            this.ribbonEdit,
            this.ribbonPage6,
            this.ribbonPageTools,
            this.ribbonCalendar,
            this.ribbonPage3,
            this.ribbonAdministrator,
            this.ribbonPage7,
            this.ribbonPage5,
            this.TestMenuPage});
            this.ribbonControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryComboQuickViewLabelFilter,
            this.repositoryItemLookUpEdit1,
            this.repositoryItemGridLookUpSearch});
            this.ribbonControl1.Size = new System.Drawing.Size(1195, 155);
            this.ribbonControl1.StatusBar = this.ribbonStatusBar1;
            this.ribbonControl1.Toolbar.ItemLinks.Add(this.barNewAppointment, true);
            this.ribbonControl1.Toolbar.ItemLinks.Add(this.barViewDaily, true);
            this.ribbonControl1.Toolbar.ItemLinks.Add(this.barWorkWeekView);
            this.ribbonControl1.Toolbar.ItemLinks.Add(this.barWeekView);
            this.ribbonControl1.Toolbar.ItemLinks.Add(this.barMonthView);
            this.ribbonControl1.Toolbar.ItemLinks.Add(this.barTimeline);
            this.ribbonControl1.Toolbar.ItemLinks.Add(this.barClose, true);
            this.ribbonControl1.ToolTipController = this.toolTipController;
            this.barStaticItem1.Caption = "barStaticItem1";
            this.barStaticItem1.Id = 0;
            this.barStaticItem1.Name = "barStaticItem1";
            this.barStaticItem1.TextAlignment = System.Drawing.StringAlignment.Near;
            this.barStaticItem2.Caption = "Test";
            this.barStaticItem2.Id = 1;
            this.barStaticItem2.Name = "barStaticItem2";
            this.barStaticItem2.TextAlignment = System.Drawing.StringAlignment.Near;
            this.barSubItem1.Caption = "menuTest";
            this.barSubItem1.Id = 2;
            this.barSubItem1.Name = "barSubItem1";
            this.barLargeButtonItem1.ActAsDropDown = true;
            this.barLargeButtonItem1.Caption = "barLargeButtonItem1";
            this.barLargeButtonItem1.Glyph = ((System.Drawing.Image)(resources.GetObject("barLargeButtonItem1.Glyph")));
            this.barLargeButtonItem1.Id = 7;
            this.barLargeButtonItem1.LargeGlyphHot = ((System.Drawing.Image)(resources.GetObject("barLargeButtonItem1.LargeGlyphHot")));
            this.barLargeButtonItem1.Name = "barLargeButtonItem1";
            this.barButtonItem2.Caption = "barButtonItem2";
            this.barButtonItem2.Id = 12;
            this.barButtonItem2.Name = "barButtonItem2";
            this.barLargeButtonItem2.Id = 13;
            this.barLargeButtonItem2.Name = "barLargeButtonItem2";
            this.barAutoRefresh.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barAutoRefresh.Description = "Auto Refresh Data";
            this.barAutoRefresh.Down = true;
            this.barAutoRefresh.Hint = "Auto Refresh Database Toggle";
            this.barAutoRefresh.Id = 16;
            this.barAutoRefresh.Name = "barAutoRefresh";
            this.barLargeButtonItem3.Caption = "barLargeButtonItem3";
            this.barLargeButtonItem3.Glyph = ((System.Drawing.Image)(resources.GetObject("barLargeButtonItem3.Glyph")));
            this.barLargeButtonItem3.Id = 24;
            this.barLargeButtonItem3.Name = "barLargeButtonItem3";
            this.barSubItem6.Caption = "barSubItem6";
            this.barSubItem6.Id = 42;
            this.barSubItem6.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem4)});
            this.barSubItem6.Name = "barSubItem6";
            this.barStaticItem4.Caption = "barStaticItem4";
            this.barStaticItem4.Id = 45;
            this.barStaticItem4.Name = "barStaticItem4";
            this.barStaticItem4.TextAlignment = System.Drawing.StringAlignment.Near;
            this.barLinkContainerItem1.Caption = "barLinkContainerItem1";
            this.barLinkContainerItem1.Id = 43;
            this.barLinkContainerItem1.Name = "barLinkContainerItem1";
            this.barSubItem7.Caption = "barSubItem7";
            this.barSubItem7.Id = 44;
            this.barSubItem7.Name = "barSubItem7";
            this.barLinkContainerItem2.Caption = "Find Criteria";
            this.barLinkContainerItem2.Id = 52;
            this.barLinkContainerItem2.Name = "barLinkContainerItem2";
            this.barButtonItem3.Caption = "barButtonItem3";
            this.barButtonItem3.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItem3.Glyph")));
            this.barButtonItem3.Id = 54;
            this.barButtonItem3.Name = "barButtonItem3";
            this.barEditProgress.Caption = "barEditItem2";
            this.barEditProgress.Edit = this.repositoryItemProgressBar;
            this.barEditProgress.Id = 56;
            this.barEditProgress.Name = "barEditProgress";
            this.barSpring.Id = 65;
            this.barSpring.Name = "barSpring";
            this.barSpring.TextAlignment = System.Drawing.StringAlignment.Near;
            this.barCheckItem1.Caption = "barCheckItem1";
            this.barCheckItem1.Id = 136;
            this.barCheckItem1.Name = "barCheckItem1";
            this.barCheckItem2.Caption = "barCheckItem2";
            this.barCheckItem2.Id = 137;
            this.barCheckItem2.Name = "barCheckItem2";
            this.barCheckItem3.Caption = "barCheckItem3";
            this.barCheckItem3.Id = 138;
            this.barCheckItem3.Name = "barCheckItem3";
            this.barSubItem2.Caption = "Administrator";
            this.barSubItem2.Id = 139;
            this.barSubItem2.Name = "barSubItem2";
            this.barButtonItem1.Caption = "Login...";
            this.barButtonItem1.Id = 144;
            this.barButtonItem1.Name = "barButtonItem1";
            this.barOutlookImport.Caption = "Import from Outlook...";
            this.barOutlookImport.Glyph = ((System.Drawing.Image)(resources.GetObject("barOutlookImport.Glyph")));
            this.barOutlookImport.Id = 0;
            this.barOutlookImport.Name = "barOutlookImport";
            this.barOutlookImport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barOutlookImport_ItemClick);
            this.barPreferences.Caption = "Preferences...";
            this.barPreferences.Id = 1;
            this.barPreferences.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("barPreferences.LargeGlyph")));
            this.barPreferences.Name = "barPreferences";
            this.barPreferences.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuPreferences_ItemClick);
            this.barTimeline.Caption = "Timeline View";
            this.barTimeline.Glyph = ((System.Drawing.Image)(resources.GetObject("barTimeline.Glyph")));
            this.barTimeline.Id = 2;
            this.barTimeline.Name = "barTimeline";
            this.barTimeline.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barTimeline_ItemClick);
            this.barButtonItem6.Caption = "barButtonItem6";
            this.barButtonItem6.Id = 4;
            this.barButtonItem6.Name = "barButtonItem6";
            this.barButtonItem7.Caption = "barButtonItem7";
            this.barButtonItem7.Id = 5;
            this.barButtonItem7.Name = "barButtonItem7";
            this.barButtonGroup1.Caption = "barButtonGroup1";
            this.barButtonGroup1.Id = 6;
            this.barButtonGroup1.ItemLinks.Add(this.menuDayView);
            this.barButtonGroup1.ItemLinks.Add(this.menuWorkWeekView);
            this.barButtonGroup1.ItemLinks.Add(this.menuWeekView);
            this.barButtonGroup1.ItemLinks.Add(this.menuMonthView);
            this.barButtonGroup1.ItemLinks.Add(this.barTimeline);
            this.barButtonGroup1.ItemLinks.Add(this.barStaticItem3);
            this.barButtonGroup1.Name = "barButtonGroup1";
            this.barStaticItem3.Caption = "Calendar View";
            this.barStaticItem3.Id = 10;
            this.barStaticItem3.Name = "barStaticItem3";
            this.barStaticItem3.TextAlignment = System.Drawing.StringAlignment.Near;
            this.barButtonGroup2.Caption = "barButtonGroup2";
            this.barButtonGroup2.Id = 9;
            this.barButtonGroup2.Name = "barButtonGroup2";
            this.barConfigurationWizard.Caption = "Configuration Wizard...";
            this.barConfigurationWizard.Glyph = ((System.Drawing.Image)(resources.GetObject("barConfigurationWizard.Glyph")));
            this.barConfigurationWizard.Id = 12;
            this.barConfigurationWizard.Name = "barConfigurationWizard";
            this.barConfigurationWizard.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barConfigurationWizard.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barConfigurationWizard_ItemClick);
            this.barChartAppointmentDistributions.Caption = "Appointments Distribution...";
            this.barChartAppointmentDistributions.Id = 13;
            this.barChartAppointmentDistributions.Name = "barChartAppointmentDistributions";
            this.barChartAppointmentDistributions.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barChartAppointmentDistributions_ItemClick);
            this.barImportData.Caption = "Import Data...";
            this.barImportData.Glyph = ((System.Drawing.Image)(resources.GetObject("barImportData.Glyph")));
            this.barImportData.Id = 14;
            this.barImportData.Name = "barImportData";
            this.barImportData.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barImportData_ItemClick);
            this.barAddAppointmentTemplate.Caption = "New Appointment Template...";
            this.barAddAppointmentTemplate.Glyph = ((System.Drawing.Image)(resources.GetObject("barAddAppointmentTemplate.Glyph")));
            this.barAddAppointmentTemplate.Id = 15;
            this.barAddAppointmentTemplate.Name = "barAddAppointmentTemplate";
            this.barAddAppointmentTemplate.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barAddAppointmentTemplate_ItemClick);
            this.barLabels.Caption = "Labels...";
            this.barLabels.Glyph = ((System.Drawing.Image)(resources.GetObject("barLabels.Glyph")));
            this.barLabels.Id = 16;
            this.barLabels.Name = "barLabels";
            this.barLabels.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barLabels_ItemClick);
            this.barStatuses.Caption = "Statuses...";
            this.barStatuses.Glyph = ((System.Drawing.Image)(resources.GetObject("barStatuses.Glyph")));
            this.barStatuses.Id = 17;
            this.barStatuses.Name = "barStatuses";
            this.barStatuses.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barStatuses_ItemClick);
            this.barSynchronizeOutlook.Caption = "Synchronize to Outlook...";
            this.barSynchronizeOutlook.Glyph = ((System.Drawing.Image)(resources.GetObject("barSynchronizeOutlook.Glyph")));
            this.barSynchronizeOutlook.Id = 18;
            this.barSynchronizeOutlook.Name = "barSynchronizeOutlook";
            this.barSynchronizeOutlook.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barSynchronizeOutlook_ItemClick);
            this.barClientsList.Id = 74;
            this.barClientsList.Name = "barClientsList";
            this.barClientBirthdays.Id = 75;
            this.barClientBirthdays.Name = "barClientBirthdays";
            this.barResourcesList.Caption = "Resources List...";
            this.barResourcesList.Id = 21;
            this.barResourcesList.Name = "barResourcesList";
            this.barResourceBirthdays.Caption = "Resource Birthdays...";
            this.barResourceBirthdays.Id = 22;
            this.barResourceBirthdays.Name = "barResourceBirthdays";
            this.barAppointmentDetails.Caption = "Appointment Details List...";
            this.barAppointmentDetails.Id = 23;
            this.barAppointmentDetails.Name = "barAppointmentDetails";
            this.barAppointmentDetails.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barAppointmentDetails_ItemClick);
            this.barQuickViewLabel.Caption = "Show Only";
            this.barQuickViewLabel.Edit = this.repositoryComboQuickViewLabelFilter;
            this.barQuickViewLabel.EditValue = "";
            this.barQuickViewLabel.Id = 25;
            this.barQuickViewLabel.Name = "barQuickViewLabel";
            toolTipTitleItem1.Text = "The \'Label Subfilter\' dropdown will exclusively show the selected label in the \'Quick View\' navigator even if multiple labels are checked.";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "If you are selecting a \'Label\' and appointments with that \'Label\' are not showing in the \'Quick View\' make sure it is checked in the \'Labels\' Navigator.";
            toolTipTitleItem2.LeftIndent = 6;
            toolTipTitleItem2.Text = "Ex. If \'Waiting Room\' is chosen the \'Quick View\' Navigator will show only \'Waiting Room\' labels even if other labels such as \'Confirmed\' or \'Cancelled\' are checked.";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            superToolTip1.Items.Add(toolTipSeparatorItem1);
            superToolTip1.Items.Add(toolTipTitleItem2);
            this.barQuickViewLabel.SuperTip = superToolTip1;
            this.barQuickViewLabel.Width = 100;
            this.barQuickViewLabel.EditValueChanged += new System.EventHandler(this.barQuickViewLabel_EditValueChanged);
            this.repositoryComboQuickViewLabelFilter.AutoHeight = false;
            this.repositoryComboQuickViewLabelFilter.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryComboQuickViewLabelFilter.Name = "repositoryComboQuickViewLabelFilter";
            this.repositoryComboQuickViewLabelFilter.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.barLabelSubfilterEnabled.Caption = "Enable Label Subfilter";
            this.barLabelSubfilterEnabled.Checked = true;
            this.barLabelSubfilterEnabled.Glyph = ((System.Drawing.Image)(resources.GetObject("barLabelSubfilterEnabled.Glyph")));
            this.barLabelSubfilterEnabled.Id = 26;
            this.barLabelSubfilterEnabled.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("barLabelSubfilterEnabled.LargeGlyph")));
            this.barLabelSubfilterEnabled.Name = "barLabelSubfilterEnabled";
            this.barLabelSubfilterEnabled.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barLabelSubfilterEnabled_CheckedChanged);
            this.barViewDaily.Caption = "Day View";
            this.barViewDaily.Glyph = ((System.Drawing.Image)(resources.GetObject("barViewDaily.Glyph")));
            this.barViewDaily.Id = 30;
            this.barViewDaily.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("barViewDaily.LargeGlyph")));
            this.barViewDaily.Name = "barViewDaily";
            this.barViewDaily.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuDayView_ItemClick);
            this.rgbiSkins.Caption = "Skins";
            this.rgbiSkins.Gallery.FixedHoverImageSize = false;
            galleryItemGroup1.Caption = "Main Skins";
            this.rgbiSkins.Gallery.Groups.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItemGroup[] {
            galleryItemGroup1});
            this.rgbiSkins.Gallery.ImageSize = new System.Drawing.Size(32, 17);
            this.rgbiSkins.Gallery.ItemImageLocation = DevExpress.Utils.Locations.Top;
            this.rgbiSkins.Gallery.RowCount = 4;
            this.rgbiSkins.Gallery.InitDropDownGallery += new DevExpress.XtraBars.Ribbon.InplaceGalleryEventHandler(this.rgbiSkins_Gallery_InitDropDownGallery);
            this.rgbiSkins.Gallery.ItemClick += new DevExpress.XtraBars.Ribbon.GalleryItemClickEventHandler(this.rgbiSkins_Gallery_ItemClick);
            this.rgbiSkins.Id = 31;
            this.rgbiSkins.Name = "rgbiSkins";
            this.iPaintStyle.Caption = "Paint Style";
            this.iPaintStyle.Description = "Select a paint scheme";
            this.iPaintStyle.Glyph = ((System.Drawing.Image)(resources.GetObject("iPaintStyle.Glyph")));
            this.iPaintStyle.Hint = "Select a paint scheme";
            this.iPaintStyle.Id = 35;
            this.iPaintStyle.Name = "iPaintStyle";
            this.iPaintStyle.Popup += new System.EventHandler(this.iPaintStyle_Popup);
            this.barSaveLayout.Caption = "Save Current Layout";
            this.barSaveLayout.Glyph = ((System.Drawing.Image)(resources.GetObject("barSaveLayout.Glyph")));
            this.barSaveLayout.Id = 36;
            this.barSaveLayout.Name = "barSaveLayout";
            this.barSaveLayout.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barSaveLayout.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barSaveLayout_ItemClick);
            this.barAppointmentTemplate.Caption = "Appointment Templates";
            this.barAppointmentTemplate.Glyph = ((System.Drawing.Image)(resources.GetObject("barAppointmentTemplate.Glyph")));
            this.barAppointmentTemplate.Id = 39;
            this.barAppointmentTemplate.Name = "barAppointmentTemplate";
            this.barAppointmentTemplate.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barAppointmentTemplate_ItemClick);
            this.barNewResource.Caption = "Add Calendar...";
            this.barNewResource.Glyph = ((System.Drawing.Image)(resources.GetObject("barNewResource.Glyph")));
            this.barNewResource.Id = 40;
            this.barNewResource.Name = "barNewResource";
            toolTipTitleItem3.Text = "Add Calendars";
            toolTipItem2.LeftIndent = 6;
            toolTipTitleItem4.LeftIndent = 6;
            toolTipTitleItem4.Text = "Ex. \r\n\r\nDr. John Smith\r\nDr. Mary Jacobs\r\n\r\nConference Room\r\nMeeting Room 5A " +
    "\r\n\r\nDelivery Truck 10\r\nDelivery Truck 11";
            superToolTip2.Items.Add(toolTipTitleItem3);
            superToolTip2.Items.Add(toolTipItem2);
            superToolTip2.Items.Add(toolTipSeparatorItem2);
            superToolTip2.Items.Add(toolTipTitleItem4);
            this.barNewResource.SuperTip = superToolTip2;
            this.barNewResource.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barNewResource_ItemClick);
            this.barRefreshResource.Caption = "Refresh Calendars";
            this.barRefreshResource.Glyph = ((System.Drawing.Image)(resources.GetObject("barRefreshResource.Glyph")));
            this.barRefreshResource.Id = 41;
            this.barRefreshResource.Name = "barRefreshResource";
            toolTipTitleItem5.Text = "Refresh Resources";
            toolTipItem3.LeftIndent = 6;
            toolTipItem3.Text = "Loads the resources from the database. This will load resources that may have been" +
    " added from another computer or device.";
            superToolTip3.Items.Add(toolTipTitleItem5);
            superToolTip3.Items.Add(toolTipItem3);
            this.barRefreshResource.SuperTip = superToolTip3;
            this.barRefreshResource.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barRefreshResource_ItemClick);
            this.barButtonItem5.Caption = "barMe";
            this.barButtonItem5.Id = 42;
            this.barButtonItem5.Name = "barButtonItem5";
            this.barButtonItem9.Caption = "barButtonItem9";
            this.barButtonItem9.Id = 44;
            this.barButtonItem9.Name = "barButtonItem9";
            this.barButtonItem10.Caption = "barButtonItem10";
            this.barButtonItem10.Id = 45;
            this.barButtonItem10.Name = "barButtonItem10";
            this.ribbonGalleryBarItem1.Caption = "ribbonGalleryBarItem1";
            this.ribbonGalleryBarItem1.Gallery.AllowHoverImages = true;
            this.ribbonGalleryBarItem1.Gallery.Appearance.ItemCaptionAppearance.Normal.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ribbonGalleryBarItem1.Gallery.Appearance.ItemCaptionAppearance.Normal.Options.UseFont = true;
            this.ribbonGalleryBarItem1.Gallery.Appearance.ItemCaptionAppearance.Normal.Options.UseTextOptions = true;
            this.ribbonGalleryBarItem1.Gallery.Appearance.ItemCaptionAppearance.Normal.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.ribbonGalleryBarItem1.Gallery.ColumnCount = 3;
        }

        #endregion
    }
}
