namespace Scheduler
{
    partial class frmGroup
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode2 = new DevExpress.XtraGrid.GridLevelNode();
            this.gridViewResourcePermission = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colresourcepermission_allowcreate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colresourcepermission_allowdelete = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colresourcepermission_resource_id = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.resourceBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.schedulerDataSet = new Scheduler.SchedulerDataSet();
            this.colresourcepermission_allowedit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colresourcepermission_allowview = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colresourcepermission_allowconflicts = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colresourcepermission_allowdragbetweenresources = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridControlManageGroups = new DevExpress.XtraGrid.GridControl();
            this.groupBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.cardViewSystemPermission = new DevExpress.XtraGrid.Views.Card.CardView();
            this.colsystempermission_createclients = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colsystempermission_viewclients = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colsystempermission_editclients = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colsystempermission_deleteclients = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridViewGroup = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colgroup_group_id = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colgroup_name = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colgroup_description = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colgroup_builtin = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.ribbon = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barSave = new DevExpress.XtraBars.BarButtonItem();
            this.barAdd = new DevExpress.XtraBars.BarButtonItem();
            this.barDeleteUser = new DevExpress.XtraBars.BarButtonItem();
            this.barStatus = new DevExpress.XtraBars.BarStaticItem();
            this.barSearch = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemGridLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.groupBindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.repositoryItemGridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barHelp = new DevExpress.XtraBars.BarButtonItem();
            this.barClose = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup4 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup5 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.groupTableAdapter = new Scheduler.SchedulerDataSetTableAdapters.groupTableAdapter();
            this.systempermissionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.systempermissionTableAdapter = new Scheduler.SchedulerDataSetTableAdapters.systempermissionTableAdapter();
            this.resourcepermissionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.resourcepermissionTableAdapter = new Scheduler.SchedulerDataSetTableAdapters.resourcepermissionTableAdapter();
            this.resourceTableAdapter = new Scheduler.SchedulerDataSetTableAdapters.resourceTableAdapter();
            this.userBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.userTableAdapter = new Scheduler.SchedulerDataSetTableAdapters.userTableAdapter();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewResourcePermission)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.resourceBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.schedulerDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlManageGroups)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cardViewSystemPermission)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.systempermissionBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.resourcepermissionBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.userBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // gridViewResourcePermission
            // 
            this.gridViewResourcePermission.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colresourcepermission_allowcreate,
            this.colresourcepermission_allowdelete,
            this.colresourcepermission_resource_id,
            this.colresourcepermission_allowedit,
            this.colresourcepermission_allowview,
            this.colresourcepermission_allowconflicts,
            this.colresourcepermission_allowdragbetweenresources});
            this.gridViewResourcePermission.GridControl = this.gridControlManageGroups;
            this.gridViewResourcePermission.Name = "gridViewResourcePermission";
            this.gridViewResourcePermission.NewItemRowText = "Click here to add a new resource permission to this group.";
            this.gridViewResourcePermission.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Top;
            this.gridViewResourcePermission.OptionsView.ShowGroupPanel = false;
            this.gridViewResourcePermission.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colresourcepermission_resource_id, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.gridViewResourcePermission.ViewCaption = "Resource Appointment Permissions";
            this.gridViewResourcePermission.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridViewResourcePermission_CellValueChanging);
            this.gridViewResourcePermission.InvalidRowException += new DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventHandler(this.gridViewResourcePermission_InvalidRowException);
            this.gridViewResourcePermission.GotFocus += new System.EventHandler(this.gridViewResourcePermission_GotFocus);
            // 
            // colresourcepermission_allowcreate
            // 
            this.colresourcepermission_allowcreate.Caption = "Create";
            this.colresourcepermission_allowcreate.FieldName = "resourcepermission_allowcreate";
            this.colresourcepermission_allowcreate.Name = "colresourcepermission_allowcreate";
            this.colresourcepermission_allowcreate.ToolTip = "Allows members of this group to create appointments for the resource defined in th" +
                "e \'Resource Name\' column.";
            this.colresourcepermission_allowcreate.Visible = true;
            this.colresourcepermission_allowcreate.VisibleIndex = 1;
            this.colresourcepermission_allowcreate.Width = 78;
            // 
            // colresourcepermission_allowdelete
            // 
            this.colresourcepermission_allowdelete.Caption = "Delete";
            this.colresourcepermission_allowdelete.FieldName = "resourcepermission_allowdelete";
            this.colresourcepermission_allowdelete.Name = "colresourcepermission_allowdelete";
            this.colresourcepermission_allowdelete.ToolTip = "Allows members of this group to delete appointments for the resource defined in t" +
                "he \'Resource Name\' column.";
            this.colresourcepermission_allowdelete.Visible = true;
            this.colresourcepermission_allowdelete.VisibleIndex = 4;
            this.colresourcepermission_allowdelete.Width = 78;
            // 
            // colresourcepermission_resource_id
            // 
            this.colresourcepermission_resource_id.Caption = "Resource Name";
            this.colresourcepermission_resource_id.ColumnEdit = this.repositoryItemLookUpEdit2;
            this.colresourcepermission_resource_id.FieldName = "resourcepermission_resource_id";
            this.colresourcepermission_resource_id.Name = "colresourcepermission_resource_id";
            this.colresourcepermission_resource_id.SortMode = DevExpress.XtraGrid.ColumnSortMode.DisplayText;
            this.colresourcepermission_resource_id.Visible = true;
            this.colresourcepermission_resource_id.VisibleIndex = 0;
            this.colresourcepermission_resource_id.Width = 175;
            // 
            // repositoryItemLookUpEdit2
            // 
            this.repositoryItemLookUpEdit2.AutoHeight = false;
            this.repositoryItemLookUpEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit2.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("resource_name", "Resource Name", 81, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("resource_firstname", "First Name", 57, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("resource_lastname", "Last Name", 56, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
            this.repositoryItemLookUpEdit2.DataSource = this.resourceBindingSource;
            this.repositoryItemLookUpEdit2.DisplayMember = "resource_name";
            this.repositoryItemLookUpEdit2.Name = "repositoryItemLookUpEdit2";
            this.repositoryItemLookUpEdit2.NullText = "";
            this.repositoryItemLookUpEdit2.PopupWidth = 300;
            this.repositoryItemLookUpEdit2.ValueMember = "resource_id";
            // 
            // resourceBindingSource
            // 
            this.resourceBindingSource.DataMember = "resource";
            this.resourceBindingSource.DataSource = this.schedulerDataSet;
            // 
            // schedulerDataSet
            // 
            this.schedulerDataSet.DataSetName = "SchedulerDataSet";
            this.schedulerDataSet.EnforceConstraints = false;
            this.schedulerDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // colresourcepermission_allowedit
            // 
            this.colresourcepermission_allowedit.Caption = "Edit";
            this.colresourcepermission_allowedit.FieldName = "resourcepermission_allowedit";
            this.colresourcepermission_allowedit.Name = "colresourcepermission_allowedit";
            this.colresourcepermission_allowedit.ToolTip = "Allows members of this group to edit appointments for the resource defined in the" +
                " \'Resource Name\' column.";
            this.colresourcepermission_allowedit.Visible = true;
            this.colresourcepermission_allowedit.VisibleIndex = 3;
            this.colresourcepermission_allowedit.Width = 78;
            // 
            // colresourcepermission_allowview
            // 
            this.colresourcepermission_allowview.Caption = "View";
            this.colresourcepermission_allowview.FieldName = "resourcepermission_allowview";
            this.colresourcepermission_allowview.Name = "colresourcepermission_allowview";
            this.colresourcepermission_allowview.ToolTip = "Allows members of this group to view appointments for the resource defined in the" +
                " \'Resource Name\' column. If unchecked the resource and their appointments will b" +
                "e hidden from the user\'s view.";
            this.colresourcepermission_allowview.Visible = true;
            this.colresourcepermission_allowview.VisibleIndex = 2;
            this.colresourcepermission_allowview.Width = 78;
            // 
            // colresourcepermission_allowconflicts
            // 
            this.colresourcepermission_allowconflicts.Caption = "Conflicts";
            this.colresourcepermission_allowconflicts.FieldName = "resourcepermission_allowconflicts";
            this.colresourcepermission_allowconflicts.Name = "colresourcepermission_allowconflicts";
            this.colresourcepermission_allowconflicts.ToolTip = "Allows members of this group to book multiple appointments within the same time s" +
                "lot for the resource defined in the \'Resource Name\' column. (Check to allow doubl" +
                "e booking)";
            this.colresourcepermission_allowconflicts.Visible = true;
            this.colresourcepermission_allowconflicts.VisibleIndex = 5;
            this.colresourcepermission_allowconflicts.Width = 78;
            // 
            // colresourcepermission_allowdragbetweenresources
            // 
            this.colresourcepermission_allowdragbetweenresources.Caption = "Reassign";
            this.colresourcepermission_allowdragbetweenresources.FieldName = "resourcepermission_allowdragbetweenresources";
            this.colresourcepermission_allowdragbetweenresources.Name = "colresourcepermission_allowdragbetweenresources";
            this.colresourcepermission_allowdragbetweenresources.ToolTip = "Allows members of this group to reassign appointments from the resource, defined " +
                "in the \'Resource Name\' column, to another resource.";
            this.colresourcepermission_allowdragbetweenresources.Visible = true;
            this.colresourcepermission_allowdragbetweenresources.VisibleIndex = 6;
            this.colresourcepermission_allowdragbetweenresources.Width = 78;
            // 
            // gridControlManageGroups
            // 
            this.gridControlManageGroups.DataSource = this.groupBindingSource;
            this.gridControlManageGroups.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlManageGroups.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            gridLevelNode1.LevelTemplate = this.gridViewResourcePermission;
            gridLevelNode1.RelationName = "group_resourcepermission";
            gridLevelNode2.LevelTemplate = this.cardViewSystemPermission;
            gridLevelNode2.RelationName = "group_systempermission";
            this.gridControlManageGroups.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1,
            gridLevelNode2});
            this.gridControlManageGroups.Location = new System.Drawing.Point(0, 157);
            this.gridControlManageGroups.MainView = this.gridViewGroup;
            this.gridControlManageGroups.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gridControlManageGroups.Name = "gridControlManageGroups";
            this.gridControlManageGroups.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemLookUpEdit1,
            this.repositoryItemLookUpEdit2});
            this.gridControlManageGroups.ShowOnlyPredefinedDetails = true;
            this.gridControlManageGroups.Size = new System.Drawing.Size(983, 571);
            this.gridControlManageGroups.TabIndex = 5;
            this.gridControlManageGroups.UseEmbeddedNavigator = true;
            this.gridControlManageGroups.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.cardViewSystemPermission,
            this.gridViewGroup,
            this.gridViewResourcePermission});
            // 
            // groupBindingSource
            // 
            this.groupBindingSource.DataMember = "group";
            this.groupBindingSource.DataSource = this.schedulerDataSet;
            // 
            // cardViewSystemPermission
            // 
            this.cardViewSystemPermission.CardWidth = 10;
            this.cardViewSystemPermission.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colsystempermission_createclients,
            this.colsystempermission_viewclients,
            this.colsystempermission_editclients,
            this.colsystempermission_deleteclients});
            this.cardViewSystemPermission.FocusedCardTopFieldIndex = 0;
            this.cardViewSystemPermission.GridControl = this.gridControlManageGroups;
            this.cardViewSystemPermission.MaximumCardColumns = 1;
            this.cardViewSystemPermission.MaximumCardRows = 1;
            this.cardViewSystemPermission.Name = "cardViewSystemPermission";
            this.cardViewSystemPermission.OptionsBehavior.AutoHorzWidth = true;
            this.cardViewSystemPermission.OptionsView.ShowCardCaption = false;
            this.cardViewSystemPermission.OptionsView.ShowCardExpandButton = false;
            this.cardViewSystemPermission.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.cardViewSystemPermission.OptionsView.ShowHorzScrollBar = false;
            this.cardViewSystemPermission.OptionsView.ShowQuickCustomizeButton = false;
            this.cardViewSystemPermission.VertScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Auto;
            this.cardViewSystemPermission.ViewCaption = "System Permissions";
            this.cardViewSystemPermission.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.cardViewSystemPermission_CellValueChanging);
            this.cardViewSystemPermission.GotFocus += new System.EventHandler(this.cardViewSystemPermission_GotFocus);
            // 
            // colsystempermission_createclients
            // 
            this.colsystempermission_createclients.Caption = "Create Clients";
            this.colsystempermission_createclients.FieldName = "systempermission_createclients";
            this.colsystempermission_createclients.Name = "colsystempermission_createclients";
            this.colsystempermission_createclients.ToolTip = "Allows members of this group to create clients";
            this.colsystempermission_createclients.Visible = true;
            this.colsystempermission_createclients.VisibleIndex = 0;
            // 
            // colsystempermission_viewclients
            // 
            this.colsystempermission_viewclients.Caption = "View Clients";
            this.colsystempermission_viewclients.FieldName = "systempermission_viewclients";
            this.colsystempermission_viewclients.Name = "colsystempermission_viewclients";
            this.colsystempermission_viewclients.ToolTip = "Allows members of this group to view client information";
            this.colsystempermission_viewclients.Visible = true;
            this.colsystempermission_viewclients.VisibleIndex = 1;
            // 
            // colsystempermission_editclients
            // 
            this.colsystempermission_editclients.Caption = "Edit Clients";
            this.colsystempermission_editclients.FieldName = "systempermission_editclients";
            this.colsystempermission_editclients.Name = "colsystempermission_editclients";
            this.colsystempermission_editclients.ToolTip = "Allows members of this group to edit client information";
            this.colsystempermission_editclients.Visible = true;
            this.colsystempermission_editclients.VisibleIndex = 2;
            // 
            // colsystempermission_deleteclients
            // 
            this.colsystempermission_deleteclients.Caption = "Delete Clients";
            this.colsystempermission_deleteclients.FieldName = "systempermission_deleteclients";
            this.colsystempermission_deleteclients.Name = "colsystempermission_deleteclients";
            this.colsystempermission_deleteclients.ToolTip = "Allows members of this group to delete clients";
            this.colsystempermission_deleteclients.Visible = true;
            this.colsystempermission_deleteclients.VisibleIndex = 3;
            // 
            // gridViewGroup
            // 
            this.gridViewGroup.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colgroup_group_id,
            this.colgroup_name,
            this.colgroup_description,
            this.colgroup_builtin});
            this.gridViewGroup.GridControl = this.gridControlManageGroups;
            this.gridViewGroup.Name = "gridViewGroup";
            this.gridViewGroup.OptionsDetail.AllowExpandEmptyDetails = true;
            this.gridViewGroup.OptionsDetail.AllowOnlyOneMasterRowExpanded = true;
            this.gridViewGroup.OptionsNavigation.AutoFocusNewRow = true;
            this.gridViewGroup.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Top;
            this.gridViewGroup.OptionsView.ShowGroupPanel = false;
            this.gridViewGroup.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colgroup_group_id, DevExpress.Data.ColumnSortOrder.Descending)});
            this.gridViewGroup.MasterRowExpanding += new DevExpress.XtraGrid.Views.Grid.MasterRowCanExpandEventHandler(this.gridViewGroup_MasterRowExpanding);
            this.gridViewGroup.MasterRowExpanded += new DevExpress.XtraGrid.Views.Grid.CustomMasterRowEventHandler(this.gridViewGroup_MasterRowExpanded);
            this.gridViewGroup.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridViewGroup_CellValueChanged);
            this.gridViewGroup.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.gridViewGroup_ValidateRow);
            this.gridViewGroup.GotFocus += new System.EventHandler(this.gridViewGroup_GotFocus);
            // 
            // colgroup_group_id
            // 
            this.colgroup_group_id.Caption = "Group ID";
            this.colgroup_group_id.FieldName = "group_group_id";
            this.colgroup_group_id.Name = "colgroup_group_id";
            this.colgroup_group_id.OptionsColumn.ReadOnly = true;
            this.colgroup_group_id.Visible = true;
            this.colgroup_group_id.VisibleIndex = 2;
            this.colgroup_group_id.Width = 165;
            // 
            // colgroup_name
            // 
            this.colgroup_name.Caption = "Group Name";
            this.colgroup_name.FieldName = "group_name";
            this.colgroup_name.Name = "colgroup_name";
            this.colgroup_name.Visible = true;
            this.colgroup_name.VisibleIndex = 0;
            this.colgroup_name.Width = 188;
            // 
            // colgroup_description
            // 
            this.colgroup_description.Caption = "Group Description";
            this.colgroup_description.FieldName = "group_description";
            this.colgroup_description.Name = "colgroup_description";
            this.colgroup_description.Visible = true;
            this.colgroup_description.VisibleIndex = 1;
            this.colgroup_description.Width = 469;
            // 
            // colgroup_builtin
            // 
            this.colgroup_builtin.Caption = "Builtin";
            this.colgroup_builtin.FieldName = "group_builtin";
            this.colgroup_builtin.Name = "colgroup_builtin";
            this.colgroup_builtin.OptionsColumn.AllowEdit = false;
            this.colgroup_builtin.OptionsColumn.ReadOnly = true;
            this.colgroup_builtin.Visible = true;
            this.colgroup_builtin.VisibleIndex = 3;
            // 
            // repositoryItemLookUpEdit1
            // 
            this.repositoryItemLookUpEdit1.AutoHeight = false;
            this.repositoryItemLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit1.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("resource_name", "Resource Name", 90, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("resource_firstname", "First Name", 57, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("resource_lastname", "Last Name", 56, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
            this.repositoryItemLookUpEdit1.DisplayMember = "resource_name";
            this.repositoryItemLookUpEdit1.Name = "repositoryItemLookUpEdit1";
            this.repositoryItemLookUpEdit1.NullText = "Resource...";
            this.repositoryItemLookUpEdit1.PopupWidth = 180;
            this.repositoryItemLookUpEdit1.ValueMember = "resource_id";
            // 
            // ribbon
            // 
            // 
            // 
            // 
            this.ribbon.ExpandCollapseItem.Id = 0;
            this.ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon.ExpandCollapseItem,
            this.barSave,
            this.barAdd,
            this.barDeleteUser,
            this.barStatus,
            this.barSearch,
            this.barButtonItem1,
            this.barHelp,
            this.barClose});
            this.ribbon.Location = new System.Drawing.Point(0, 0);
            this.ribbon.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ribbon.MaxItemId = 8;
            this.ribbon.Name = "ribbon";
            this.ribbon.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.ribbon.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemGridLookUpEdit1});
            this.ribbon.Size = new System.Drawing.Size(983, 157);
            this.ribbon.StatusBar = this.ribbonStatusBar;
            // 
            // barSave
            // 
            this.barSave.Caption = "Save";
            this.barSave.Id = 0;
            this.barSave.LargeGlyph = global::Scheduler.Properties.Resources.disk_blue2;
            this.barSave.Name = "barSave";
            this.barSave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barSave_ItemClick);
            // 
            // barAdd
            // 
            this.barAdd.Caption = "Add Group";
            this.barAdd.Glyph = global::Scheduler.Properties.Resources.add;
            this.barAdd.Id = 1;
            this.barAdd.Name = "barAdd";
            this.barAdd.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barAdd_ItemClick);
            // 
            // barDeleteUser
            // 
            this.barDeleteUser.Caption = "Delete Group";
            this.barDeleteUser.Glyph = global::Scheduler.Properties.Resources.delete;
            this.barDeleteUser.Id = 2;
            this.barDeleteUser.Name = "barDeleteUser";
            this.barDeleteUser.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barDeleteUser_ItemClick);
            // 
            // barStatus
            // 
            this.barStatus.Caption = "Ready.";
            this.barStatus.Id = 3;
            this.barStatus.Name = "barStatus";
            this.barStatus.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barSearch
            // 
            this.barSearch.Edit = this.repositoryItemGridLookUpEdit1;
            this.barSearch.Glyph = global::Scheduler.Properties.Resources.find1;
            this.barSearch.Id = 4;
            this.barSearch.Name = "barSearch";
            this.barSearch.Width = 150;
            // 
            // repositoryItemGridLookUpEdit1
            // 
            this.repositoryItemGridLookUpEdit1.AutoHeight = false;
            this.repositoryItemGridLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemGridLookUpEdit1.DataSource = this.groupBindingSource1;
            this.repositoryItemGridLookUpEdit1.DisplayMember = "group_name";
            this.repositoryItemGridLookUpEdit1.Name = "repositoryItemGridLookUpEdit1";
            this.repositoryItemGridLookUpEdit1.NullText = "Search for a Group...";
            this.repositoryItemGridLookUpEdit1.ValueMember = "group_group_id";
            this.repositoryItemGridLookUpEdit1.View = this.repositoryItemGridLookUpEdit1View;
            // 
            // groupBindingSource1
            // 
            this.groupBindingSource1.DataMember = "group";
            this.groupBindingSource1.DataSource = this.schedulerDataSet;
            // 
            // repositoryItemGridLookUpEdit1View
            // 
            this.repositoryItemGridLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.repositoryItemGridLookUpEdit1View.Name = "repositoryItemGridLookUpEdit1View";
            this.repositoryItemGridLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.repositoryItemGridLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "barButtonItem1";
            this.barButtonItem1.Id = 5;
            this.barButtonItem1.Name = "barButtonItem1";
            // 
            // barHelp
            // 
            this.barHelp.Caption = "Help";
            this.barHelp.Glyph = global::Scheduler.Properties.Resources.help21;
            this.barHelp.Id = 6;
            this.barHelp.Name = "barHelp";
            this.barHelp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barHelp_ItemClick);
            // 
            // barClose
            // 
            this.barClose.Caption = "Close";
            this.barClose.Glyph = global::Scheduler.Properties.Resources.door1;
            this.barClose.Id = 7;
            this.barClose.Name = "barClose";
            this.barClose.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barClose_ItemClick);
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1,
            this.ribbonPageGroup4,
            this.ribbonPageGroup5});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "Manage Records";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.barSave);
            this.ribbonPageGroup1.ItemLinks.Add(this.barAdd);
            this.ribbonPageGroup1.ItemLinks.Add(this.barDeleteUser);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.ShowCaptionButton = false;
            this.ribbonPageGroup1.Text = "File";
            // 
            // ribbonPageGroup4
            // 
            this.ribbonPageGroup4.ItemLinks.Add(this.barHelp);
            this.ribbonPageGroup4.Name = "ribbonPageGroup4";
            this.ribbonPageGroup4.ShowCaptionButton = false;
            this.ribbonPageGroup4.Text = "Help";
            // 
            // ribbonPageGroup5
            // 
            this.ribbonPageGroup5.ItemLinks.Add(this.barClose);
            this.ribbonPageGroup5.Name = "ribbonPageGroup5";
            this.ribbonPageGroup5.ShowCaptionButton = false;
            this.ribbonPageGroup5.Text = "Close";
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.ItemLinks.Add(this.barStatus);
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 728);
            this.ribbonStatusBar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon;
            this.ribbonStatusBar.Size = new System.Drawing.Size(983, 25);
            // 
            // groupTableAdapter
            // 
            this.groupTableAdapter.ClearBeforeFill = true;
            // 
            // systempermissionBindingSource
            // 
            this.systempermissionBindingSource.DataMember = "systempermission";
            this.systempermissionBindingSource.DataSource = this.schedulerDataSet;
            // 
            // systempermissionTableAdapter
            // 
            this.systempermissionTableAdapter.ClearBeforeFill = true;
            // 
            // resourcepermissionBindingSource
            // 
            this.resourcepermissionBindingSource.DataMember = "resourcepermission";
            this.resourcepermissionBindingSource.DataSource = this.schedulerDataSet;
            // 
            // resourcepermissionTableAdapter
            // 
            this.resourcepermissionTableAdapter.ClearBeforeFill = true;
            // 
            // resourceTableAdapter
            // 
            this.resourceTableAdapter.ClearBeforeFill = true;
            // 
            // userBindingSource
            // 
            this.userBindingSource.DataMember = "user";
            this.userBindingSource.DataSource = this.schedulerDataSet;
            // 
            // userTableAdapter
            // 
            this.userTableAdapter.ClearBeforeFill = true;
            // 
            // frmGroup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(983, 753);
            this.Controls.Add(this.gridControlManageGroups);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "frmGroup";
            this.Ribbon = this.ribbon;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "Manage Groups";
            this.Load += new System.EventHandler(this.frmManageUsers_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridViewResourcePermission)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resourceBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.schedulerDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlManageGroups)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cardViewSystemPermission)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.systempermissionBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resourcepermissionBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.userBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.BindingSource groupBindingSource;
        private SchedulerDataSetTableAdapters.groupTableAdapter groupTableAdapter;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewResourcePermission;
        private DevExpress.XtraGrid.Columns.GridColumn colresourcepermission_allowcreate;
        private DevExpress.XtraGrid.Columns.GridColumn colresourcepermission_allowdelete;
        private DevExpress.XtraGrid.Columns.GridColumn colresourcepermission_resource_id;
        private DevExpress.XtraGrid.Columns.GridColumn colresourcepermission_allowedit;
        private DevExpress.XtraGrid.Columns.GridColumn colresourcepermission_allowview;
        private DevExpress.XtraGrid.Views.Card.CardView cardViewSystemPermission;
        private DevExpress.XtraGrid.Columns.GridColumn colgroup_group_id;
        private DevExpress.XtraGrid.Columns.GridColumn colgroup_name;
        private DevExpress.XtraGrid.Columns.GridColumn colgroup_description;
        private DevExpress.XtraGrid.Columns.GridColumn colsystempermission_viewclients;
        private DevExpress.XtraGrid.Columns.GridColumn colsystempermission_createclients;
        private DevExpress.XtraGrid.Columns.GridColumn colsystempermission_editclients;
        private DevExpress.XtraGrid.Columns.GridColumn colsystempermission_deleteclients;
        private System.Windows.Forms.BindingSource systempermissionBindingSource;
        private SchedulerDataSetTableAdapters.systempermissionTableAdapter systempermissionTableAdapter;
        private System.Windows.Forms.BindingSource resourcepermissionBindingSource;
        private SchedulerDataSetTableAdapters.resourcepermissionTableAdapter resourcepermissionTableAdapter;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
        private System.Windows.Forms.BindingSource resourceBindingSource;
        private SchedulerDataSetTableAdapters.resourceTableAdapter resourceTableAdapter;
        private DevExpress.XtraGrid.Columns.GridColumn colgroup_builtin;
        private DevExpress.XtraBars.BarStaticItem barStatus;
        private DevExpress.XtraBars.BarEditItem barSearch;
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit repositoryItemGridLookUpEdit1;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemGridLookUpEdit1View;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem barHelp;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup4;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup5;
        private DevExpress.XtraBars.BarButtonItem barClose;
        private DevExpress.XtraGrid.Columns.GridColumn colresourcepermission_allowconflicts;
        private DevExpress.XtraGrid.Columns.GridColumn colresourcepermission_allowdragbetweenresources;
        private System.Windows.Forms.BindingSource groupBindingSource1;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private DevExpress.XtraGrid.GridControl gridControlManageGroups;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewGroup;
        private SchedulerDataSet schedulerDataSet;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.BarButtonItem barSave;
        private DevExpress.XtraBars.BarButtonItem barAdd;
        private DevExpress.XtraBars.BarButtonItem barDeleteUser;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private System.Windows.Forms.BindingSource userBindingSource;
        private SchedulerDataSetTableAdapters.userTableAdapter userTableAdapter;
    }
}
