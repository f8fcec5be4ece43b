#pragma warning disable 1591

namespace Scheduler {
    partial class frmResources {
        
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        #region Component Designer generated code
        
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.schedulerDataSetUnfiltered = new Scheduler.SchedulerDataSetUnfiltered();
            this.resourceBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.resourceTableAdapter = new Scheduler.SchedulerDataSetUnfilteredTableAdapters.resourceTableAdapter();
            this.gridControlValidated1 = new Valrovio.VisualFramework.Controls.GridControlValidated();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colresource_id = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colresource_name = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colresource_firstname = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colresource_lastname = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colresource_inactive = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colresource_address = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colresource_address2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colresource_city = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colresource_state = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colresource_zip = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colresource_homephone = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colresource_workphone = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colresource_mobilephone = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colresource_email = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colresource_datehired = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colresource_dateterminated = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colresource_socialsecurity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colresource_notes = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colresource_custom1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colresource_custom2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colresource_custom3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colresource_created_tm = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colresource_modified_tm = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemColorEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemColorEdit();
            this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.vGridControlValidated1 = new Valrovio.VisualFramework.Controls.VGridControlValidated();
            this.categoryRow1 = new DevExpress.XtraVerticalGrid.Rows.CategoryRow();
            this.rowresource_id = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowresource_name = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.categoryRow6 = new DevExpress.XtraVerticalGrid.Rows.CategoryRow();
            this.rowresource_firstname = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowresource_lastname = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowresource_inactive = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.categoryRow2 = new DevExpress.XtraVerticalGrid.Rows.CategoryRow();
            this.rowresource_address = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowresource_address2 = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowresource_city = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowresource_state = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowresource_zip = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.categoryRow3 = new DevExpress.XtraVerticalGrid.Rows.CategoryRow();
            this.rowresource_homephone = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowresource_workphone = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowresource_mobilephone = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowresource_email = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.categoryRow4 = new DevExpress.XtraVerticalGrid.Rows.CategoryRow();
            this.rowresource_socialsecurity = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowresource_datehired = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowresource_dateterminated = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowresource_notes = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowresource_custom1 = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowresource_custom2 = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowresource_custom3 = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.categoryRow5 = new DevExpress.XtraVerticalGrid.Rows.CategoryRow();
            this.rowresource_created_tm = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowresource_modified_tm = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.barEditItem1 = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemGridLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.resourceBindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.repositoryItemGridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colresource_name1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colresource_firstname1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colresource_lastname1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colresource_address1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colresource_custom11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colresource_custom21 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colresource_custom31 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MainPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelGrid)).BeginInit();
            this.panelGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.schedulerDataSetUnfiltered)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.resourceBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlValidated1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemColorEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vGridControlValidated1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.resourceBindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1View)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbonControl
            // 
            this.ribbonControl.ExpandCollapseItem.Id = 0;
            this.ribbonControl.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barEditItem1});
            this.ribbonControl.Margin = new System.Windows.Forms.Padding(7, 8, 7, 8);
            this.ribbonControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemGridLookUpEdit1});
            this.ribbonControl.Size = new System.Drawing.Size(924, 127);
            // 
            // MainPanel
            // 
            this.MainPanel.Location = new System.Drawing.Point(0, 127);
            this.MainPanel.Margin = new System.Windows.Forms.Padding(7, 8, 7, 8);
            this.MainPanel.Size = new System.Drawing.Size(924, 580);
            // 
            // panelGrid
            // 
            this.panelGrid.Controls.Add(this.gridControlValidated1);
            this.panelGrid.Controls.Add(this.vGridControlValidated1);
            this.panelGrid.Size = new System.Drawing.Size(904, 540);
            // 
            // ribbonPageGroupSearch
            // 
            this.ribbonPageGroupSearch.ItemLinks.Add(this.barEditItem1);
            // 
            // schedulerDataSetUnfiltered
            // 
            this.schedulerDataSetUnfiltered.DataSetName = "SchedulerDataSetUnfiltered";
            this.schedulerDataSetUnfiltered.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // resourceBindingSource
            // 
            this.resourceBindingSource.DataMember = "resource";
            this.resourceBindingSource.DataSource = this.schedulerDataSetUnfiltered;
            // 
            // resourceTableAdapter
            // 
            this.resourceTableAdapter.ClearBeforeFill = true;
            // 
            // gridControlValidated1
            // 
            this.gridControlValidated1.DataSource = this.resourceBindingSource;
            this.gridControlValidated1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlValidated1.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gridControlValidated1.Location = new System.Drawing.Point(0, 0);
            this.gridControlValidated1.MainView = this.gridView1;
            this.gridControlValidated1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gridControlValidated1.Name = "gridControlValidated1";
            this.gridControlValidated1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemColorEdit1,
            this.repositoryItemComboBox1});
            this.gridControlValidated1.Size = new System.Drawing.Size(904, 540);
            this.gridControlValidated1.TabIndex = 0;
            this.gridControlValidated1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colresource_id,
            this.colresource_name,
            this.colresource_firstname,
            this.colresource_lastname,
            this.colresource_inactive,
            this.colresource_address,
            this.colresource_address2,
            this.colresource_city,
            this.colresource_state,
            this.colresource_zip,
            this.colresource_homephone,
            this.colresource_workphone,
            this.colresource_mobilephone,
            this.colresource_email,
            this.colresource_datehired,
            this.colresource_dateterminated,
            this.colresource_socialsecurity,
            this.colresource_notes,
            this.colresource_custom1,
            this.colresource_custom2,
            this.colresource_custom3,
            this.colresource_created_tm,
            this.colresource_modified_tm});
            this.gridView1.GridControl = this.gridControlValidated1;
            this.gridView1.HorzScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Always;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsSelection.MultiSelect = true;
            this.gridView1.OptionsView.ColumnAutoWidth = false;
            this.gridView1.OptionsView.ShowDetailButtons = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // colresource_id
            // 
            this.colresource_id.Caption = "resource_id";
            this.colresource_id.FieldName = "resource_id";
            this.colresource_id.Name = "colresource_id";
            this.colresource_id.OptionsColumn.ReadOnly = true;
            this.colresource_id.Visible = true;
            this.colresource_id.VisibleIndex = 0;
            this.colresource_id.Width = 44;
            // 
            // colresource_name
            // 
            this.colresource_name.Caption = "resource_name";
            this.colresource_name.FieldName = "resource_name";
            this.colresource_name.Name = "colresource_name";
            this.colresource_name.Visible = true;
            this.colresource_name.VisibleIndex = 1;
            this.colresource_name.Width = 91;
            // 
            // colresource_firstname
            // 
            this.colresource_firstname.Caption = "resource_firstname";
            this.colresource_firstname.FieldName = "resource_firstname";
            this.colresource_firstname.Name = "colresource_firstname";
            this.colresource_firstname.Visible = true;
            this.colresource_firstname.VisibleIndex = 2;
            // 
            // colresource_lastname
            // 
            this.colresource_lastname.Caption = "resource_lastname";
            this.colresource_lastname.FieldName = "resource_lastname";
            this.colresource_lastname.Name = "colresource_lastname";
            this.colresource_lastname.Visible = true;
            this.colresource_lastname.VisibleIndex = 3;
            this.colresource_lastname.Width = 74;
            // 
            // colresource_inactive
            // 
            this.colresource_inactive.Caption = "resource_inactive";
            this.colresource_inactive.FieldName = "resource_inactive";
            this.colresource_inactive.Name = "colresource_inactive";
            this.colresource_inactive.Visible = true;
            this.colresource_inactive.VisibleIndex = 4;
            this.colresource_inactive.Width = 60;
            // 
            // colresource_address
            // 
            this.colresource_address.Caption = "resource_address";
            this.colresource_address.FieldName = "resource_address";
            this.colresource_address.Name = "colresource_address";
            this.colresource_address.Visible = true;
            this.colresource_address.VisibleIndex = 5;
            this.colresource_address.Width = 91;
            // 
            // colresource_address2
            // 
            this.colresource_address2.Caption = "resource_address2";
            this.colresource_address2.FieldName = "resource_address2";
            this.colresource_address2.Name = "colresource_address2";
            this.colresource_address2.Visible = true;
            this.colresource_address2.VisibleIndex = 6;
            this.colresource_address2.Width = 76;
            // 
            // colresource_city
            // 
            this.colresource_city.Caption = "resource_city";
            this.colresource_city.FieldName = "resource_city";
            this.colresource_city.Name = "colresource_city";
            this.colresource_city.Visible = true;
            this.colresource_city.VisibleIndex = 7;
            this.colresource_city.Width = 83;
            // 
            // colresource_state
            // 
            this.colresource_state.Caption = "resource_state";
            this.colresource_state.FieldName = "resource_state";
            this.colresource_state.Name = "colresource_state";
            this.colresource_state.Visible = true;
            this.colresource_state.VisibleIndex = 8;
            this.colresource_state.Width = 80;
            // 
            // colresource_zip
            // 
            this.colresource_zip.Caption = "resource_zip";
            this.colresource_zip.FieldName = "resource_zip";
            this.colresource_zip.Name = "colresource_zip";
            this.colresource_zip.Visible = true;
            this.colresource_zip.VisibleIndex = 9;
            this.colresource_zip.Width = 78;
            // 
            // colresource_homephone
            // 
            this.colresource_homephone.Caption = "resource_homephone";
            this.colresource_homephone.FieldName = "resource_homephone";
            this.colresource_homephone.Name = "colresource_homephone";
            this.colresource_homephone.Visible = true;
            this.colresource_homephone.VisibleIndex = 10;
            this.colresource_homephone.Width = 104;
            // 
            // colresource_workphone
            // 
            this.colresource_workphone.Caption = "resource_workphone";
            this.colresource_workphone.FieldName = "resource_workphone";
            this.colresource_workphone.Name = "colresource_workphone";
            this.colresource_workphone.Visible = true;
            this.colresource_workphone.VisibleIndex = 11;
            this.colresource_workphone.Width = 102;
            // 
            // colresource_mobilephone
            // 
            this.colresource_mobilephone.Caption = "resource_mobilephone";
            this.colresource_mobilephone.FieldName = "resource_mobilephone";
            this.colresource_mobilephone.Name = "colresource_mobilephone";
            this.colresource_mobilephone.Visible = true;
            this.colresource_mobilephone.VisibleIndex = 12;
            this.colresource_mobilephone.Width = 101;
            // 
            // colresource_email
            // 
            this.colresource_email.Caption = "resource_email";
            this.colresource_email.FieldName = "resource_email";
            this.colresource_email.Name = "colresource_email";
            this.colresource_email.Visible = true;
            this.colresource_email.VisibleIndex = 13;
            this.colresource_email.Width = 97;
            // 
            // colresource_datehired
            // 
            this.colresource_datehired.Caption = "resource_datehired";
            this.colresource_datehired.FieldName = "resource_datehired";
            this.colresource_datehired.Name = "colresource_datehired";
            this.colresource_datehired.Visible = true;
            this.colresource_datehired.VisibleIndex = 14;
            this.colresource_datehired.Width = 116;
            // 
            // colresource_dateterminated
            // 
            this.colresource_dateterminated.Caption = "resource_dateterminated";
            this.colresource_dateterminated.FieldName = "resource_dateterminated";
            this.colresource_dateterminated.Name = "colresource_dateterminated";
            this.colresource_dateterminated.Visible = true;
            this.colresource_dateterminated.VisibleIndex = 15;
            this.colresource_dateterminated.Width = 127;
            // 
            // colresource_socialsecurity
            // 
            this.colresource_socialsecurity.Caption = "resource_socialsecurity";
            this.colresource_socialsecurity.FieldName = "resource_socialsecurity";
            this.colresource_socialsecurity.Name = "colresource_socialsecurity";
            this.colresource_socialsecurity.Visible = true;
            this.colresource_socialsecurity.VisibleIndex = 16;
            this.colresource_socialsecurity.Width = 120;
            // 
            // colresource_notes
            // 
            this.colresource_notes.Caption = "resource_notes";
            this.colresource_notes.FieldName = "resource_notes";
            this.colresource_notes.Name = "colresource_notes";
            this.colresource_notes.Visible = true;
            this.colresource_notes.VisibleIndex = 17;
            this.colresource_notes.Width = 100;
            // 
            // colresource_custom1
            // 
            this.colresource_custom1.Caption = "resource_custom1";
            this.colresource_custom1.FieldName = "resource_custom1";
            this.colresource_custom1.Name = "colresource_custom1";
            this.colresource_custom1.Visible = true;
            this.colresource_custom1.VisibleIndex = 18;
            this.colresource_custom1.Width = 86;
            // 
            // colresource_custom2
            // 
            this.colresource_custom2.Caption = "resource_custom2";
            this.colresource_custom2.FieldName = "resource_custom2";
            this.colresource_custom2.Name = "colresource_custom2";
            this.colresource_custom2.Visible = true;
            this.colresource_custom2.VisibleIndex = 19;
            this.colresource_custom2.Width = 81;
            // 
            // colresource_custom3
            // 
            this.colresource_custom3.Caption = "resource_custom3";
            this.colresource_custom3.FieldName = "resource_custom3";
            this.colresource_custom3.Name = "colresource_custom3";
            this.colresource_custom3.Visible = true;
            this.colresource_custom3.VisibleIndex = 20;
            this.colresource_custom3.Width = 77;
            // 
            // colresource_created_tm
            // 
            this.colresource_created_tm.Caption = "resource_created_tm";
            this.colresource_created_tm.FieldName = "resource_created_tm";
            this.colresource_created_tm.Name = "colresource_created_tm";
            this.colresource_created_tm.Visible = true;
            this.colresource_created_tm.VisibleIndex = 21;
            this.colresource_created_tm.Width = 111;
            // 
            // colresource_modified_tm
            // 
            this.colresource_modified_tm.Caption = "resource_modified_tm";
            this.colresource_modified_tm.FieldName = "resource_modified_tm";
            this.colresource_modified_tm.Name = "colresource_modified_tm";
            this.colresource_modified_tm.Visible = true;
            this.colresource_modified_tm.VisibleIndex = 22;
            this.colresource_modified_tm.Width = 111;
            // 
            // repositoryItemColorEdit1
            // 
            this.repositoryItemColorEdit1.AutoHeight = false;
            this.repositoryItemColorEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemColorEdit1.Name = "repositoryItemColorEdit1";
            // 
            // repositoryItemComboBox1
            // 
            this.repositoryItemComboBox1.AutoHeight = false;
            this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox1.Items.AddRange(new object[] {
            "1",
            "2"});
            this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
            // 
            // vGridControlValidated1
            // 
            this.vGridControlValidated1.DataSource = this.resourceBindingSource;
            this.vGridControlValidated1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vGridControlValidated1.Location = new System.Drawing.Point(0, 0);
            this.vGridControlValidated1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.vGridControlValidated1.Name = "vGridControlValidated1";
            this.vGridControlValidated1.RowHeaderWidth = 130;
            this.vGridControlValidated1.Rows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.categoryRow1,
            this.categoryRow6,
            this.categoryRow2,
            this.categoryRow3,
            this.categoryRow4,
            this.categoryRow5});
            this.vGridControlValidated1.Size = new System.Drawing.Size(904, 540);
            this.vGridControlValidated1.TabIndex = 1;
            this.vGridControlValidated1.TreeButtonStyle = DevExpress.XtraVerticalGrid.TreeButtonStyle.ExpandTree;
            // 
            // categoryRow1
            // 
            this.categoryRow1.ChildRows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.rowresource_id,
            this.rowresource_name});
            this.categoryRow1.Name = "categoryRow1";
            this.categoryRow1.Properties.Caption = "Required Information";
            // 
            // rowresource_id
            // 
            this.rowresource_id.Name = "rowresource_id";
            this.rowresource_id.Properties.Caption = "resource_id";
            this.rowresource_id.Properties.FieldName = "resource_id";
            this.rowresource_id.Properties.ReadOnly = true;
            // 
            // rowresource_name
            // 
            this.rowresource_name.Name = "rowresource_name";
            this.rowresource_name.Properties.Caption = "resource_name";
            this.rowresource_name.Properties.FieldName = "resource_name";
            // 
            // categoryRow6
            // 
            this.categoryRow6.ChildRows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.rowresource_firstname,
            this.rowresource_lastname,
            this.rowresource_inactive});
            this.categoryRow6.Name = "categoryRow6";
            this.categoryRow6.Properties.Caption = "Calendar Information";
            // 
            // rowresource_firstname
            // 
            this.rowresource_firstname.Name = "rowresource_firstname";
            this.rowresource_firstname.Properties.Caption = "resource_firstname";
            this.rowresource_firstname.Properties.FieldName = "resource_firstname";
            // 
            // rowresource_lastname
            // 
            this.rowresource_lastname.Name = "rowresource_lastname";
            this.rowresource_lastname.Properties.Caption = "resource_lastname";
            this.rowresource_lastname.Properties.FieldName = "resource_lastname";
            // 
            // rowresource_inactive
            // 
            this.rowresource_inactive.Height = 15;
            this.rowresource_inactive.Name = "rowresource_inactive";
            this.rowresource_inactive.Properties.Caption = "resource_inactive";
            this.rowresource_inactive.Properties.FieldName = "resource_inactive";
            // 
            // categoryRow2
            // 
            this.categoryRow2.ChildRows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.rowresource_address,
            this.rowresource_address2,
            this.rowresource_city,
            this.rowresource_state,
            this.rowresource_zip});
            this.categoryRow2.Name = "categoryRow2";
            this.categoryRow2.Properties.Caption = "Address Information";
            // 
            // rowresource_address
            // 
            this.rowresource_address.Name = "rowresource_address";
            this.rowresource_address.Properties.Caption = "resource_address";
            this.rowresource_address.Properties.FieldName = "resource_address";
            // 
            // rowresource_address2
            // 
            this.rowresource_address2.Name = "rowresource_address2";
            this.rowresource_address2.Properties.Caption = "resource_address2";
            this.rowresource_address2.Properties.FieldName = "resource_address2";
            // 
            // rowresource_city
            // 
            this.rowresource_city.Name = "rowresource_city";
            this.rowresource_city.Properties.Caption = "resource_city";
            this.rowresource_city.Properties.FieldName = "resource_city";
            // 
            // rowresource_state
            // 
            this.rowresource_state.Name = "rowresource_state";
            this.rowresource_state.Properties.Caption = "resource_state";
            this.rowresource_state.Properties.FieldName = "resource_state";
            // 
            // rowresource_zip
            // 
            this.rowresource_zip.Name = "rowresource_zip";
            this.rowresource_zip.Properties.Caption = "resource_zip";
            this.rowresource_zip.Properties.FieldName = "resource_zip";
            // 
            // categoryRow3
            // 
            this.categoryRow3.ChildRows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.rowresource_homephone,
            this.rowresource_workphone,
            this.rowresource_mobilephone,
            this.rowresource_email});
            this.categoryRow3.Name = "categoryRow3";
            this.categoryRow3.Properties.Caption = "Contact Information";
            // 
            // rowresource_homephone
            // 
            this.rowresource_homephone.Name = "rowresource_homephone";
            this.rowresource_homephone.Properties.Caption = "resource_homephone";
            this.rowresource_homephone.Properties.FieldName = "resource_homephone";
            // 
            // rowresource_workphone
            // 
            this.rowresource_workphone.Name = "rowresource_workphone";
            this.rowresource_workphone.Properties.Caption = "resource_workphone";
            this.rowresource_workphone.Properties.FieldName = "resource_workphone";
            // 
            // rowresource_mobilephone
            // 
            this.rowresource_mobilephone.Name = "rowresource_mobilephone";
            this.rowresource_mobilephone.Properties.Caption = "resource_mobilephone";
            this.rowresource_mobilephone.Properties.FieldName = "resource_mobilephone";
            // 
            // rowresource_email
            // 
            this.rowresource_email.Name = "rowresource_email";
            this.rowresource_email.Properties.Caption = "resource_email";
            this.rowresource_email.Properties.FieldName = "resource_email";
            // 
            // categoryRow4
            // 
            this.categoryRow4.ChildRows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.rowresource_socialsecurity,
            this.rowresource_datehired,
            this.rowresource_dateterminated,
            this.rowresource_notes,
            this.rowresource_custom1,
            this.rowresource_custom2,
            this.rowresource_custom3});
            this.categoryRow4.Name = "categoryRow4";
            this.categoryRow4.Properties.Caption = "Other Information";
            // 
            // rowresource_socialsecurity
            // 
            this.rowresource_socialsecurity.Name = "rowresource_socialsecurity";
            this.rowresource_socialsecurity.Properties.Caption = "resource_socialsecurity";
            this.rowresource_socialsecurity.Properties.FieldName = "resource_socialsecurity";
            // 
            // rowresource_datehired
            // 
            this.rowresource_datehired.Name = "rowresource_datehired";
            this.rowresource_datehired.Properties.Caption = "resource_datehired";
            this.rowresource_datehired.Properties.FieldName = "resource_datehired";
            // 
            // rowresource_dateterminated
            // 
            this.rowresource_dateterminated.Name = "rowresource_dateterminated";
            this.rowresource_dateterminated.Properties.Caption = "resource_dateterminated";
            this.rowresource_dateterminated.Properties.FieldName = "resource_dateterminated";
            // 
            // rowresource_notes
            // 
            this.rowresource_notes.Name = "rowresource_notes";
            this.rowresource_notes.Properties.Caption = "resource_notes";
            this.rowresource_notes.Properties.FieldName = "resource_notes";
            // 
            // rowresource_custom1
            // 
            this.rowresource_custom1.Name = "rowresource_custom1";
            this.rowresource_custom1.Properties.Caption = "resource_custom1";
            this.rowresource_custom1.Properties.FieldName = "resource_custom1";
            // 
            // rowresource_custom2
            // 
            this.rowresource_custom2.Name = "rowresource_custom2";
            this.rowresource_custom2.Properties.Caption = "resource_custom2";
            this.rowresource_custom2.Properties.FieldName = "resource_custom2";
            // 
            // rowresource_custom3
            // 
            this.rowresource_custom3.Name = "rowresource_custom3";
            this.rowresource_custom3.Properties.Caption = "resource_custom3";
            this.rowresource_custom3.Properties.FieldName = "resource_custom3";
            // 
            // categoryRow5
            // 
            this.categoryRow5.ChildRows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.rowresource_created_tm,
            this.rowresource_modified_tm});
            this.categoryRow5.Name = "categoryRow5";
            this.categoryRow5.Properties.Caption = "Record Status - Read Only";
            // 
            // rowresource_created_tm
            // 
            this.rowresource_created_tm.Name = "rowresource_created_tm";
            this.rowresource_created_tm.Properties.Caption = "resource_created_tm";
            this.rowresource_created_tm.Properties.FieldName = "resource_created_tm";
            // 
            // rowresource_modified_tm
            // 
            this.rowresource_modified_tm.Name = "rowresource_modified_tm";
            this.rowresource_modified_tm.Properties.Caption = "resource_modified_tm";
            this.rowresource_modified_tm.Properties.FieldName = "resource_modified_tm";
            // 
            // barEditItem1
            // 
            this.barEditItem1.Edit = this.repositoryItemGridLookUpEdit1;
            this.barEditItem1.Glyph = global::Scheduler.Properties.Resources.find1;
            this.barEditItem1.Id = 7;
            this.barEditItem1.Name = "barEditItem1";
            this.barEditItem1.Width = 150;
            // 
            // repositoryItemGridLookUpEdit1
            // 
            this.repositoryItemGridLookUpEdit1.AutoHeight = false;
            this.repositoryItemGridLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemGridLookUpEdit1.DataSource = this.resourceBindingSource1;
            this.repositoryItemGridLookUpEdit1.DisplayMember = "resource_name";
            this.repositoryItemGridLookUpEdit1.Name = "repositoryItemGridLookUpEdit1";
            this.repositoryItemGridLookUpEdit1.NullText = "";
            this.repositoryItemGridLookUpEdit1.PopupFormMinSize = new System.Drawing.Size(625, 0);
            this.repositoryItemGridLookUpEdit1.ValueMember = "resource_id";
            this.repositoryItemGridLookUpEdit1.View = this.repositoryItemGridLookUpEdit1View;
            // 
            // resourceBindingSource1
            // 
            this.resourceBindingSource1.DataMember = "resource";
            this.resourceBindingSource1.DataSource = this.schedulerDataSetUnfiltered;
            // 
            // repositoryItemGridLookUpEdit1View
            // 
            this.repositoryItemGridLookUpEdit1View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colresource_name1,
            this.colresource_firstname1,
            this.colresource_lastname1,
            this.colresource_address1,
            this.colresource_custom11,
            this.colresource_custom21,
            this.colresource_custom31});
            this.repositoryItemGridLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.repositoryItemGridLookUpEdit1View.HorzScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Never;
            this.repositoryItemGridLookUpEdit1View.Name = "repositoryItemGridLookUpEdit1View";
            this.repositoryItemGridLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.repositoryItemGridLookUpEdit1View.OptionsView.ShowAutoFilterRow = true;
            this.repositoryItemGridLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // colresource_name1
            // 
            this.colresource_name1.Caption = "resource_name";
            this.colresource_name1.FieldName = "resource_name";
            this.colresource_name1.Name = "colresource_name1";
            this.colresource_name1.Visible = true;
            this.colresource_name1.VisibleIndex = 0;
            this.colresource_name1.Width = 111;
            // 
            // colresource_firstname1
            // 
            this.colresource_firstname1.Caption = "resource_firstname";
            this.colresource_firstname1.FieldName = "resource_firstname";
            this.colresource_firstname1.Name = "colresource_firstname1";
            this.colresource_firstname1.Visible = true;
            this.colresource_firstname1.VisibleIndex = 1;
            this.colresource_firstname1.Width = 76;
            // 
            // colresource_lastname1
            // 
            this.colresource_lastname1.Caption = "resource_lastname";
            this.colresource_lastname1.FieldName = "resource_lastname";
            this.colresource_lastname1.Name = "colresource_lastname1";
            this.colresource_lastname1.Visible = true;
            this.colresource_lastname1.VisibleIndex = 2;
            this.colresource_lastname1.Width = 79;
            // 
            // colresource_address1
            // 
            this.colresource_address1.Caption = "resource_address";
            this.colresource_address1.FieldName = "resource_address";
            this.colresource_address1.Name = "colresource_address1";
            this.colresource_address1.Visible = true;
            this.colresource_address1.VisibleIndex = 3;
            this.colresource_address1.Width = 96;
            // 
            // colresource_custom11
            // 
            this.colresource_custom11.Caption = "resource_custom1";
            this.colresource_custom11.FieldName = "resource_custom1";
            this.colresource_custom11.Name = "colresource_custom11";
            this.colresource_custom11.Visible = true;
            this.colresource_custom11.VisibleIndex = 4;
            this.colresource_custom11.Width = 90;
            // 
            // colresource_custom21
            // 
            this.colresource_custom21.Caption = "resource_custom2";
            this.colresource_custom21.FieldName = "resource_custom2";
            this.colresource_custom21.Name = "colresource_custom21";
            this.colresource_custom21.Visible = true;
            this.colresource_custom21.VisibleIndex = 5;
            this.colresource_custom21.Width = 88;
            // 
            // colresource_custom31
            // 
            this.colresource_custom31.Caption = "resource_custom3";
            this.colresource_custom31.FieldName = "resource_custom3";
            this.colresource_custom31.Name = "colresource_custom31";
            this.colresource_custom31.Visible = true;
            this.colresource_custom31.VisibleIndex = 6;
            this.colresource_custom31.Width = 87;
            // 
            // frmResources
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BarSearch = this.barEditItem1;
            this.Captioning = "Calendar";
            this.CaptioningPlural = "Calendars";
            this.ClientSize = new System.Drawing.Size(924, 732);
            this.FormBindingSource = this.resourceBindingSource;
            this.FormDataTable = this.schedulerDataSetUnfiltered.resource;
            this.FormTableAdapter = this.resourceTableAdapter;
            this.GridControlValidated = this.gridControlValidated1;
            this.HelpTopic = "ResourcesForm.htm";
            this.Margin = new System.Windows.Forms.Padding(7, 8, 7, 8);
            this.Name = "frmResources";
            this.NewRecordFocusedRowFieldName = "resource_name";
            this.SearchByField = "resource_id";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.VGridControlValidated = this.vGridControlValidated1;
            this.DeletingRecord += new System.ComponentModel.CancelEventHandler(this.frmResources_DeletingRecord);
            this.Load += new System.EventHandler(this.frmResources_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MainPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelGrid)).EndInit();
            this.panelGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.schedulerDataSetUnfiltered)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resourceBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlValidated1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemColorEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vGridControlValidated1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resourceBindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1View)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private Scheduler.SchedulerDataSetUnfiltered schedulerDataSetUnfiltered;
        private System.Windows.Forms.BindingSource resourceBindingSource;
        private Scheduler.SchedulerDataSetUnfilteredTableAdapters.resourceTableAdapter resourceTableAdapter;
        private Valrovio.VisualFramework.Controls.GridControlValidated gridControlValidated1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colresource_id;
        private DevExpress.XtraGrid.Columns.GridColumn colresource_name;
        private DevExpress.XtraGrid.Columns.GridColumn colresource_firstname;
        private DevExpress.XtraGrid.Columns.GridColumn colresource_lastname;
        private DevExpress.XtraGrid.Columns.GridColumn colresource_address;
        private DevExpress.XtraGrid.Columns.GridColumn colresource_address2;
        private DevExpress.XtraGrid.Columns.GridColumn colresource_city;
        private DevExpress.XtraGrid.Columns.GridColumn colresource_state;
        private DevExpress.XtraGrid.Columns.GridColumn colresource_zip;
        private DevExpress.XtraGrid.Columns.GridColumn colresource_homephone;
        private DevExpress.XtraGrid.Columns.GridColumn colresource_workphone;
        private DevExpress.XtraGrid.Columns.GridColumn colresource_mobilephone;
        private DevExpress.XtraGrid.Columns.GridColumn colresource_datehired;
        private DevExpress.XtraGrid.Columns.GridColumn colresource_notes;
        private DevExpress.XtraGrid.Columns.GridColumn colresource_inactive;
        private DevExpress.XtraGrid.Columns.GridColumn colresource_dateterminated;
        private DevExpress.XtraGrid.Columns.GridColumn colresource_socialsecurity;
        private DevExpress.XtraGrid.Columns.GridColumn colresource_email;
        private DevExpress.XtraGrid.Columns.GridColumn colresource_created_tm;
        private DevExpress.XtraGrid.Columns.GridColumn colresource_modified_tm;
        private DevExpress.XtraGrid.Columns.GridColumn colresource_custom1;
        private DevExpress.XtraGrid.Columns.GridColumn colresource_custom2;
        private DevExpress.XtraGrid.Columns.GridColumn colresource_custom3;
        private Valrovio.VisualFramework.Controls.VGridControlValidated vGridControlValidated1;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowresource_id;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowresource_name;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowresource_firstname;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowresource_lastname;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowresource_address;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowresource_address2;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowresource_city;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowresource_state;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowresource_zip;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowresource_homephone;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowresource_workphone;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowresource_mobilephone;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowresource_datehired;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowresource_notes;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowresource_inactive;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowresource_dateterminated;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowresource_socialsecurity;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowresource_email;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowresource_created_tm;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowresource_modified_tm;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowresource_custom1;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowresource_custom2;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowresource_custom3;
        private DevExpress.XtraBars.BarEditItem barEditItem1;
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit repositoryItemGridLookUpEdit1;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemGridLookUpEdit1View;
        private System.Windows.Forms.BindingSource resourceBindingSource1;
        private DevExpress.XtraGrid.Columns.GridColumn colresource_name1;
        private DevExpress.XtraGrid.Columns.GridColumn colresource_firstname1;
        private DevExpress.XtraGrid.Columns.GridColumn colresource_lastname1;
        private DevExpress.XtraGrid.Columns.GridColumn colresource_address1;
        private DevExpress.XtraGrid.Columns.GridColumn colresource_custom11;
        private DevExpress.XtraGrid.Columns.GridColumn colresource_custom21;
        private DevExpress.XtraGrid.Columns.GridColumn colresource_custom31;
        private DevExpress.XtraEditors.Repository.RepositoryItemColorEdit repositoryItemColorEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private DevExpress.XtraVerticalGrid.Rows.CategoryRow categoryRow1;
        private DevExpress.XtraVerticalGrid.Rows.CategoryRow categoryRow2;
        private DevExpress.XtraVerticalGrid.Rows.CategoryRow categoryRow3;
        private DevExpress.XtraVerticalGrid.Rows.CategoryRow categoryRow4;
        private DevExpress.XtraVerticalGrid.Rows.CategoryRow categoryRow5;
        private DevExpress.XtraVerticalGrid.Rows.CategoryRow categoryRow6;
        
    }
}

#pragma warning restore 1591
