/*
 * Windows form for listing and editing user accounts, built on frmData. A list grid and a
 * record-style vertical grid both bind to one user table through a shared binding source, with
 * lookups for group, time zone and default resource. The constructors read the global
 * configuration, build the controls, then register field rules before InitializeForm runs.
 * RefreshDataCore reloads the resource, group and, outside add mode, user tables, and attaches the
 * cached Windows time-zone list to both time-zone editors. Editor buttons either open the group
 * form and refill the group table, or clear a user's default resource.
 */
using System;

using System.Data;
using System.Windows.Forms;

using Valrovio.Framework;
using Valrovio.Framework.Helper;
using Valrovio.Framework.Database;
using Valrovio.Domain.Models;
using Valrovio.Domain.Collections;
using Valrovio.Framework.Configuration;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using Valrovio.VisualFramework.Components;
using Valrovio.VisualFramework.Forms;
using Valrovio.Framework.Licensing;

namespace Scheduler
{
    public class frmUser : frmData
    {
        /// <summary>
        /// Backing text for the three limit messages exposed through the overridden properties
        /// below; each stays null until its setter has run once.
        /// </summary>
        private string _FreeLimitExceededMessage;
        private string _TrialLimitExceededMessage;
        private string _PaidLimitExceededMessage;
        /// <summary>
        /// Global configuration, read in both constructors; the message setters look up their text
        /// in it.
        /// </summary>
        IGlobalConfiguration gl;

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.PanelControl clientPanel;
        private Valrovio.VisualFramework.Controls.VGridControlValidated vGridControlValidated1;
        private Valrovio.VisualFramework.Controls.GridControlValidated gridControlValidated1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        /// <summary>
        /// Shared data set: the user, group and resource binding sources all read its tables, so
        /// refilling a table updates every editor bound to it.
        /// </summary>
        private SchedulerDataSet schedulerDataSet;
        private System.Windows.Forms.BindingSource userBindingSource;
        private Scheduler.SchedulerDataSetTableAdapters.userTableAdapter userTableAdapter;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowuser_user_id;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowuser_username;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowuser_password;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowuser_group_id;
        private DevExpress.XtraGrid.Columns.GridColumn coluser_user_id;
        private DevExpress.XtraGrid.Columns.GridColumn coluser_username;
        private DevExpress.XtraGrid.Columns.GridColumn coluser_password;
        private DevExpress.XtraGrid.Columns.GridColumn coluser_group_id;
        private DevExpress.XtraBars.BarEditItem barEditItem1;
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit repositoryItemGridLookUpEdit1;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemGridLookUpEdit1View;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private System.Windows.Forms.BindingSource groupBindingSource;
        private Scheduler.SchedulerDataSetTableAdapters.groupTableAdapter groupTableAdapter;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
        private DevExpress.XtraGrid.Columns.GridColumn coluser_inactive;
        private System.Windows.Forms.BindingSource bindingSourceUserDropdown;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEditTimeZone;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowuser_timezone;
        private DevExpress.XtraGrid.Columns.GridColumn coluser_timezone;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEditTimeZones;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEditDefaultResource;
        private System.Windows.Forms.BindingSource resourceBindingSource;
        private Scheduler.SchedulerDataSetTableAdapters.resourceTableAdapter resourceTableAdapter;
        private DevExpress.XtraGrid.Columns.GridColumn coluser_resource_id;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEditDefaultResource2;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowuser_resource_id;
        private DevExpress.XtraVerticalGrid.Rows.CategoryRow Required;
        private DevExpress.XtraVerticalGrid.Rows.CategoryRow Optional;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowuser_inactive;
        private DevExpress.XtraGrid.Columns.GridColumn coluser_user_id1;
        private DevExpress.XtraGrid.Columns.GridColumn coluser_username1;
        private DevExpress.XtraGrid.Columns.GridColumn coluser_password1;
        private DevExpress.XtraGrid.Columns.GridColumn coluser_group_id1;
        private DevExpress.XtraGrid.Columns.GridColumn coluser_inactive1;
        private DevExpress.XtraGrid.Columns.GridColumn coluser_timezone1;
        private DevExpress.XtraGrid.Columns.GridColumn coluser_resource_id1;
        private SchedulerDataSetUnfiltered schedulerDataSetUnfiltered;

        public override string FreeLimitExceededMessage
        {
            get { return _FreeLimitExceededMessage; }
            // Assigning any value stores the configured pricing message under this key, so the
            // text always comes from configuration.
            set { _FreeLimitExceededMessage = gl["PRICING.FREELIMITEXCEEDEDMESSAGE"]; }
        }

        public override string TrialLimitExceededMessage
        {
            get { return _TrialLimitExceededMessage; }
            set { _TrialLimitExceededMessage = gl["PRICING.TRIALLIMITEXCEEDEDMESSAGE"]; }
        }

        public override string PaidLimitExceededMessage
        {
            get { return _PaidLimitExceededMessage; }
            set { _PaidLimitExceededMessage = gl["PRICING.PAIDLIMITEXCEEDEDMESSAGE"]; }
        }

        /// <summary>
        /// Add-mode constructor; the flag goes to the base form, and RefreshDataCore checks it
        /// through IsAddRecord to skip loading existing users.
        /// </summary>
        public frmUser(bool AddRecord)
            : base(Globals.Gl.GetConfiguration() ,AddRecord)
        {
            // gl is assigned first because the message setters read it, and InitializeValidation
            // must follow InitializeComponent, which creates the table adapters it initialises.
            gl = Globals.Gl.GetConfiguration();
            InitializeComponent();
            InitializeValidation();
            Valrovio.Framework.Helper.DateTimeHelper.TimeZoneHelper.WindowsTimeZones.InitializeHardCodedListCached();
        }

        /// <summary>
        /// Opens the form for one record; the id is boxed to object so the call reaches the base
        /// constructor overload that takes a record key.
        /// </summary>
        public frmUser(int ClientID)
            : base(Globals.Gl.GetConfiguration(), (object)ClientID)
        {
            gl = Globals.Gl.GetConfiguration();
            InitializeComponent();
            InitializeValidation();
            Valrovio.Framework.Helper.DateTimeHelper.TimeZoneHelper.WindowsTimeZones.InitializeHardCodedListCached();
        }

        /// <summary>
        /// Prepares the adapters and registers one Field per bound column, keyed by the same field
        /// names the grids use. Fields and IsLicenseRestricted are set before InitializeForm runs,
        /// so it starts with them in place.
        /// </summary>
        private void InitializeValidation()
        {
            userTableAdapter.InitializeGlobals();
            groupTableAdapter.InitializeGlobals();
            resourceTableAdapter.InitializeGlobals();

            FieldCollection fields = new FieldCollection();
            fields.Add("user_user_id", new Field("", "", "ID", null, "", true, null));
            // The pattern .+ needs at least one character, so an empty username or password fails
            // with the given message.
            fields.Add("user_username", new Field(@".+", "Username cannot be empty", "Username", "", "Username is used to log the user into the system and apply permissions.", false, null));
            fields.Add("user_password", new Field(@".+", "Password cannot be empty", "Password", "", "Password is used to log the user into the system and apply permissions.", false, null));
            // The default group 1000 matches the value both new-row handlers write into
            // user_group_id.
            fields.Add("user_group_id", new Field("", "A user group must be selected.", "Member of Group", 1000, "Permissions group to which the user belongs", false, null));
            // The default is the machine's standard time-zone name, which is the same kind of
            // value the time-zone lookups store through their StandardName value member.
            fields.Add("user_timezone", new Field("", "Time Zone must be selected.", "Time Zone", TimeZone.CurrentTimeZone.StandardName, "Time Zone that the user is currently in.", false, null));
            fields.Add("user_resource_id", new Field("", "", "Default Resource", null, "Default resource for this user", false, null));
            fields.Add("user_inactive", new Field("", "", "Inactive", false, "When checked, this user will not be allowed to use the application.", false, null));

            this.Fields = fields;
            this.IsLicenseRestricted = false;
            InitializeForm();
        }

        /// <summary>
        /// The resource fill sits outside the try, so its exceptions reach the caller unchanged.
        /// Any failure inside the try is replaced by FailedConnectionException, which drops the
        /// original error. In add mode the user table is not filled.
        /// </summary>
        protected override void RefreshDataCore(bool forceRefresh)
        {
            this.resourceTableAdapter.Fill(this.schedulerDataSet.resource);
            try
            {
                this.groupTableAdapter.Fill(this.schedulerDataSet.group);
                PopulateTimeZone(this.repositoryItemLookUpEditTimeZone);
                PopulateTimeZone(this.repositoryItemLookUpEditTimeZones);
                if (!IsAddRecord)
                {
                    this.userTableAdapter.Fill(this.schedulerDataSet.user);
                }
            }
            catch (Exception)
            {
                throw new FailedConnectionException();
            }
        }

        private void frmUser_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Runs when the vertical grid starts a new record and finds the group row by field name,
        /// so the row's position in the grid does not matter.
        /// </summary>
        private void vGridControlValidated1_InitiateNewRecord(object sender, DevExpress.XtraVerticalGrid.Events.RecordIndexEventArgs e)
        {
            Valrovio.VisualFramework.Controls.VGridControlValidated grid = (Valrovio.VisualFramework.Controls.VGridControlValidated)sender;
            grid.SetCellValue(grid.Rows.GetRowByFieldName("user_group_id", true), e.RecordIndex, 1000); 
        }

        private void gridControlValidated1_InitiateNewRow(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView View = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            View.SetRowCellValue(e.RowHandle, View.Columns["user_group_id"], 1000);         
        }

        /// <summary>
        /// Button index 1 is the ellipsis button; index 0 is the dropdown. The group form is shown
        /// modally, so the refill runs only after that form has closed.
        /// </summary>
        private void repositoryItemLookUpEdit2_ButtonPressed(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Index == 1)
            {
                frmGroup f = new frmGroup();
                f.ShowDialog();
                RefreshGroupDropDown();
            }
        }

        private void repositoryItemLookUpEdit1_ButtonPressed(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Index == 1)
            {
                frmGroup f = new frmGroup();
                f.ShowDialog();
                RefreshGroupDropDown();
            }
        }

        /// <summary>
        /// Refills the group table that groupBindingSource reads, so groups added or renamed in the
        /// group form appear in both group lookups.
        /// </summary>
        private void RefreshGroupDropDown()
        {
            try
            {
                this.groupTableAdapter.Fill(this.schedulerDataSet.group);

                repositoryItemGridLookUpEdit1.EndUpdate();
            }
            catch (Exception)
            {
                throw new FailedConnectionException();
            }
        }

        /// <summary>
        /// Both time-zone editors share the one cached list, which shows DisplayName and stores
        /// StandardName in user_timezone.
        /// </summary>
        private void PopulateTimeZone(DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit item)
        {
            item.Properties.DataSource = Valrovio.Framework.Helper.DateTimeHelper.TimeZoneHelper.WindowsTimeZones.TimeZones;
            item.Properties.DisplayMember = "DisplayName";
            item.Properties.ValueMember = "StandardName";
        }

        /// <summary>
        /// Index 1 is the Delete button. The open editor is closed first so its pending value does
        /// not overwrite the DBNull written next. The cell is found through the focused row and
        /// record, which is the resource row while its button is being pressed.
        /// </summary>
        private void repositoryItemLookUpEditDefaultResource2_ButtonPressed(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Index == 1)
            {
                vGridControlValidated1.CloseEditor();
                vGridControlValidated1.SetCellValue(vGridControlValidated1.FocusedRow, vGridControlValidated1.FocusedRecord, System.DBNull.Value);
            }
        }

        /// <summary>
        /// Writes DBNull into user_resource_id of the focused grid row, leaving the user with no
        /// default resource.
        /// </summary>
        private void repositoryItemLookUpEditDefaultResource_ButtonPressed(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Index == 1)
            {
                gridView1.SetRowCellValue(gridView1.FocusedRowHandle, gridView1.Columns["user_resource_id"], System.DBNull.Value);
            }
        }

        /// <summary>
        /// Posts the new lookup value to the row at once, instead of waiting for the editor to lose
        /// focus.
        /// </summary>
        private void repositoryItemLookUpEditDefaultResource_EditValueChanged(object sender, EventArgs e)
        {
            gridView1.PostEditor();
        }

        private void repositoryItemLookUpEditDefaultResource2_EditValueChanged(object sender, EventArgs e)
        {

        }

        protected override int GetTableRecordCount()
        {
            // Counts only users whose user_inactive is 0, so inactive users are left out. The
            // table name is bracketed because user is a reserved word in SQL Server.
            return DatabaseLookup.DCount("[user]", "user_inactive = 0", Globals.Gl.ConnectionString);
        }

        protected override void RefreshDataLicensesSettings()
        { 
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds both grids over userBindingSource; the frmData base shows the list grid or the
        /// vertical grid through the GridControlValidated and VGridControlValidated properties set
        /// at the end. The group and resource lookups bind to tables in the same data set, and the
        /// ribbon search item is a grid lookup over the user table keyed by user_user_id. The
        /// vertical grid groups its rows under Required and Optional category rows, and its
        /// time-zone row is read-only.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            this.clientPanel = new DevExpress.XtraEditors.PanelControl();
            this.gridControlValidated1 = new Valrovio.VisualFramework.Controls.GridControlValidated();
            this.userBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.schedulerDataSet = new SchedulerDataSet();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.coluser_user_id = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coluser_username = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coluser_password = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coluser_group_id = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.groupBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.coluser_inactive = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coluser_timezone = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEditTimeZones = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.coluser_resource_id = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEditDefaultResource = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.resourceBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.vGridControlValidated1 = new Valrovio.VisualFramework.Controls.VGridControlValidated();
            this.repositoryItemLookUpEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.repositoryItemLookUpEditTimeZone = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.repositoryItemLookUpEditDefaultResource2 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.Required = new DevExpress.XtraVerticalGrid.Rows.CategoryRow();
            this.rowuser_user_id = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowuser_username = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowuser_password = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowuser_group_id = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowuser_timezone = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.Optional = new DevExpress.XtraVerticalGrid.Rows.CategoryRow();
            this.rowuser_resource_id = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowuser_inactive = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.userTableAdapter = new Scheduler.SchedulerDataSetTableAdapters.userTableAdapter();
            this.barEditItem1 = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemGridLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.bindingSourceUserDropdown = new System.Windows.Forms.BindingSource(this.components);
            this.schedulerDataSetUnfiltered = new SchedulerDataSetUnfiltered();
            this.repositoryItemGridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.coluser_user_id1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coluser_username1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coluser_password1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coluser_group_id1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coluser_inactive1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coluser_timezone1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coluser_resource_id1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.groupTableAdapter = new Scheduler.SchedulerDataSetTableAdapters.groupTableAdapter();
            this.resourceTableAdapter = new Scheduler.SchedulerDataSetTableAdapters.resourceTableAdapter();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MainPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelGrid)).BeginInit();
            this.panelGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.clientPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlValidated1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.userBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.schedulerDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEditTimeZones)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEditDefaultResource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.resourceBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vGridControlValidated1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEditTimeZone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEditDefaultResource2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceUserDropdown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.schedulerDataSetUnfiltered)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1View)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbonControl
            // 
            this.ribbonControl.ExpandCollapseItem.Id = 0;
            this.ribbonControl.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barEditItem1});
            this.ribbonControl.Margin = new System.Windows.Forms.Padding(12);
            this.ribbonControl.MaxItemId = 10;
            this.ribbonControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemGridLookUpEdit1});
            this.ribbonControl.Size = new System.Drawing.Size(1634, 171);
            // 
            // MainPanel
            // 
            this.MainPanel.Margin = new System.Windows.Forms.Padding(12);
            this.MainPanel.Size = new System.Drawing.Size(1634, 931);
            // 
            // panelGrid
            // 
            this.panelGrid.Controls.Add(this.vGridControlValidated1);
            this.panelGrid.Controls.Add(this.gridControlValidated1);
            this.panelGrid.Size = new System.Drawing.Size(1614, 891);
            // 
            // ribbonPageGroupSearch
            // 
            this.ribbonPageGroupSearch.ItemLinks.Add(this.barEditItem1);
            // 
            // clientPanel
            // 
            this.clientPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.clientPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clientPanel.Location = new System.Drawing.Point(0, 0);
            this.clientPanel.Margin = new System.Windows.Forms.Padding(6);
            this.clientPanel.Name = "clientPanel";
            this.clientPanel.Size = new System.Drawing.Size(1634, 1102);
            this.clientPanel.TabIndex = 2;
            // 
            // gridControlValidated1
            // 
            this.gridControlValidated1.DataSource = this.userBindingSource;
            this.gridControlValidated1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlValidated1.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(6);
            this.gridControlValidated1.Location = new System.Drawing.Point(0, 0);
            this.gridControlValidated1.MainView = this.gridView1;
            this.gridControlValidated1.Margin = new System.Windows.Forms.Padding(6);
            this.gridControlValidated1.Name = "gridControlValidated1";
            this.gridControlValidated1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemLookUpEdit1,
            this.repositoryItemLookUpEditTimeZones,
            this.repositoryItemLookUpEditDefaultResource});
            this.gridControlValidated1.Size = new System.Drawing.Size(1614, 891);
            this.gridControlValidated1.TabIndex = 0;
            this.gridControlValidated1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            this.gridControlValidated1.InitiateNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(this.gridControlValidated1_InitiateNewRow);
            // 
            // userBindingSource
            // 
            this.userBindingSource.DataMember = "user";
            this.userBindingSource.DataSource = this.schedulerDataSet;
            // 
            // schedulerDataSet
            // 
            this.schedulerDataSet.DataSetName = "SchedulerDataSet";
            this.schedulerDataSet.EnforceConstraints = false;
            this.schedulerDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.coluser_user_id,
            this.coluser_username,
            this.coluser_password,
            this.coluser_group_id,
            this.coluser_inactive,
            this.coluser_timezone,
            this.coluser_resource_id});
            this.gridView1.GridControl = this.gridControlValidated1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // coluser_user_id
            // 
            this.coluser_user_id.Caption = "User ID";
            this.coluser_user_id.FieldName = "user_user_id";
            this.coluser_user_id.Name = "coluser_user_id";
            this.coluser_user_id.OptionsColumn.ReadOnly = true;
            this.coluser_user_id.Visible = true;
            this.coluser_user_id.VisibleIndex = 6;
            this.coluser_user_id.Width = 84;
            // 
            // coluser_username
            // 
            this.coluser_username.Caption = "Username";
            this.coluser_username.FieldName = "user_username";
            this.coluser_username.Name = "coluser_username";
            this.coluser_username.Visible = true;
            this.coluser_username.VisibleIndex = 0;
            this.coluser_username.Width = 146;
            // 
            // coluser_password
            // 
            this.coluser_password.Caption = "Password";
            this.coluser_password.FieldName = "user_password";
            this.coluser_password.Name = "coluser_password";
            this.coluser_password.ColumnEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit { PasswordChar = '*' };
            this.coluser_password.Visible = true;
            this.coluser_password.VisibleIndex = 1;
            this.coluser_password.Width = 99;
            // 
            // coluser_group_id
            // 
            this.coluser_group_id.Caption = "Group";
            this.coluser_group_id.ColumnEdit = this.repositoryItemLookUpEdit1;
            this.coluser_group_id.FieldName = "user_group_id";
            this.coluser_group_id.Name = "coluser_group_id";
            this.coluser_group_id.Visible = true;
            this.coluser_group_id.VisibleIndex = 2;
            this.coluser_group_id.Width = 103;
            // 
            // repositoryItemLookUpEdit1
            // 
            this.repositoryItemLookUpEdit1.AutoHeight = false;
            this.repositoryItemLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "Opens the \'Group\' form.", null, null, true),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "...", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, "Opens the \'Group\' form", null, null, false)});
            this.repositoryItemLookUpEdit1.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("group_name", "group_name", 66, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("group_description", "group_description", 150, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
            this.repositoryItemLookUpEdit1.DataSource = this.groupBindingSource;
            this.repositoryItemLookUpEdit1.DisplayMember = "group_name";
            this.repositoryItemLookUpEdit1.Name = "repositoryItemLookUpEdit1";
            this.repositoryItemLookUpEdit1.NullText = "";
            this.repositoryItemLookUpEdit1.ValueMember = "group_group_id";
            this.repositoryItemLookUpEdit1.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repositoryItemLookUpEdit1_ButtonPressed);
            // 
            // groupBindingSource
            // 
            this.groupBindingSource.DataMember = "group";
            this.groupBindingSource.DataSource = this.schedulerDataSet;
            // 
            // coluser_inactive
            // 
            this.coluser_inactive.Caption = "Inactive";
            this.coluser_inactive.FieldName = "user_inactive";
            this.coluser_inactive.Name = "coluser_inactive";
            this.coluser_inactive.Visible = true;
            this.coluser_inactive.VisibleIndex = 5;
            this.coluser_inactive.Width = 66;
            // 
            // coluser_timezone
            // 
            this.coluser_timezone.Caption = "Time Zone";
            this.coluser_timezone.ColumnEdit = this.repositoryItemLookUpEditTimeZones;
            this.coluser_timezone.FieldName = "user_timezone";
            this.coluser_timezone.Name = "coluser_timezone";
            this.coluser_timezone.Visible = true;
            this.coluser_timezone.VisibleIndex = 3;
            this.coluser_timezone.Width = 140;
            // 
            // repositoryItemLookUpEditTimeZones
            // 
            this.repositoryItemLookUpEditTimeZones.AutoHeight = false;
            this.repositoryItemLookUpEditTimeZones.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEditTimeZones.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("DisplayName", 200, "TimeZone"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("StandardName", 150, "Standard Name")});
            this.repositoryItemLookUpEditTimeZones.Name = "repositoryItemLookUpEditTimeZones";
            this.repositoryItemLookUpEditTimeZones.NullText = "Choose a timezone...";
            this.repositoryItemLookUpEditTimeZones.PopupWidth = 700;
            // 
            // coluser_resource_id
            // 
            this.coluser_resource_id.Caption = "Default Resource";
            this.coluser_resource_id.ColumnEdit = this.repositoryItemLookUpEditDefaultResource;
            this.coluser_resource_id.FieldName = "user_resource_id";
            this.coluser_resource_id.Name = "coluser_resource_id";
            this.coluser_resource_id.Visible = true;
            this.coluser_resource_id.VisibleIndex = 4;
            this.coluser_resource_id.Width = 138;
            // 
            // repositoryItemLookUpEditDefaultResource
            // 
            this.repositoryItemLookUpEditDefaultResource.AutoHeight = false;
            this.repositoryItemLookUpEditDefaultResource.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete, "No default resource", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject3, "", null, null, true)});
            this.repositoryItemLookUpEditDefaultResource.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("resource_name", "Resource Name", 85, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
            this.repositoryItemLookUpEditDefaultResource.DataSource = this.resourceBindingSource;
            this.repositoryItemLookUpEditDefaultResource.DisplayMember = "resource_name";
            this.repositoryItemLookUpEditDefaultResource.Name = "repositoryItemLookUpEditDefaultResource";
            this.repositoryItemLookUpEditDefaultResource.NullText = "Select a default resource...";
            this.repositoryItemLookUpEditDefaultResource.ValueMember = "resource_id";
            this.repositoryItemLookUpEditDefaultResource.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repositoryItemLookUpEditDefaultResource_ButtonPressed);
            this.repositoryItemLookUpEditDefaultResource.EditValueChanged += new System.EventHandler(this.repositoryItemLookUpEditDefaultResource_EditValueChanged);
            // 
            // resourceBindingSource
            // 
            this.resourceBindingSource.DataMember = "resource";
            this.resourceBindingSource.DataSource = this.schedulerDataSet;
            // 
            // vGridControlValidated1
            // 
            this.vGridControlValidated1.DataSource = this.userBindingSource;
            this.vGridControlValidated1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vGridControlValidated1.Location = new System.Drawing.Point(0, 0);
            this.vGridControlValidated1.Margin = new System.Windows.Forms.Padding(6);
            this.vGridControlValidated1.Name = "vGridControlValidated1";
            this.vGridControlValidated1.RecordWidth = 219;
            this.vGridControlValidated1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemLookUpEdit2,
            this.repositoryItemLookUpEditTimeZone,
            this.repositoryItemLookUpEditDefaultResource2});
            this.vGridControlValidated1.RowHeaderWidth = 180;
            this.vGridControlValidated1.Rows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.Required,
            this.Optional});
            this.vGridControlValidated1.Size = new System.Drawing.Size(1614, 891);
            this.vGridControlValidated1.TabIndex = 1;
            this.vGridControlValidated1.TreeButtonStyle = DevExpress.XtraVerticalGrid.TreeButtonStyle.TreeView;
            this.vGridControlValidated1.InitiateNewRecord += new DevExpress.XtraVerticalGrid.Events.RecordIndexEventHandler(this.vGridControlValidated1_InitiateNewRecord);
            // 
            // repositoryItemLookUpEdit2
            // 
            this.repositoryItemLookUpEdit2.AutoHeight = false;
            this.repositoryItemLookUpEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "...", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject4, "", null, null, false)});
            this.repositoryItemLookUpEdit2.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("group_name", "Group Name", 50, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("group_description", "Group Description", 150, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
            this.repositoryItemLookUpEdit2.DataSource = this.groupBindingSource;
            this.repositoryItemLookUpEdit2.DisplayMember = "group_name";
            this.repositoryItemLookUpEdit2.Name = "repositoryItemLookUpEdit2";
            this.repositoryItemLookUpEdit2.NullText = "Assign the user to a group...";
            this.repositoryItemLookUpEdit2.PopupWidth = 500;
            this.repositoryItemLookUpEdit2.ValueMember = "group_group_id";
            this.repositoryItemLookUpEdit2.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repositoryItemLookUpEdit2_ButtonPressed);
            // 
            // repositoryItemLookUpEditTimeZone
            // 
            this.repositoryItemLookUpEditTimeZone.AutoHeight = false;
            this.repositoryItemLookUpEditTimeZone.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEditTimeZone.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("DisplayName", 200, "TimeZone"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("StandardName", 150, "Standard Name")});
            this.repositoryItemLookUpEditTimeZone.Name = "repositoryItemLookUpEditTimeZone";
            this.repositoryItemLookUpEditTimeZone.NullText = "Choose a TimeZone...";
            this.repositoryItemLookUpEditTimeZone.PopupWidth = 700;
            // 
            // repositoryItemLookUpEditDefaultResource2
            // 
            this.repositoryItemLookUpEditDefaultResource2.AutoHeight = false;
            this.repositoryItemLookUpEditDefaultResource2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.repositoryItemLookUpEditDefaultResource2.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("resource_name", "Resource Name", 85, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
            this.repositoryItemLookUpEditDefaultResource2.DataSource = this.resourceBindingSource;
            this.repositoryItemLookUpEditDefaultResource2.DisplayMember = "resource_name";
            this.repositoryItemLookUpEditDefaultResource2.Name = "repositoryItemLookUpEditDefaultResource2";
            this.repositoryItemLookUpEditDefaultResource2.NullText = "Select a default resource...";
            this.repositoryItemLookUpEditDefaultResource2.ValueMember = "resource_id";
            this.repositoryItemLookUpEditDefaultResource2.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repositoryItemLookUpEditDefaultResource2_ButtonPressed);
            this.repositoryItemLookUpEditDefaultResource2.EditValueChanged += new System.EventHandler(this.repositoryItemLookUpEditDefaultResource2_EditValueChanged);
            // 
            // Required
            // 
            this.Required.ChildRows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.rowuser_user_id,
            this.rowuser_username,
            this.rowuser_password,
            this.rowuser_group_id,
            this.rowuser_timezone});
            this.Required.Name = "Required";
            this.Required.Properties.Caption = "Required";
            // 
            // rowuser_user_id
            // 
            this.rowuser_user_id.Name = "rowuser_user_id";
            this.rowuser_user_id.Properties.Caption = "ID";
            this.rowuser_user_id.Properties.FieldName = "user_user_id";
            this.rowuser_user_id.Properties.ReadOnly = true;
            // 
            // rowuser_username
            // 
            this.rowuser_username.Name = "rowuser_username";
            this.rowuser_username.Properties.Caption = "Username";
            this.rowuser_username.Properties.FieldName = "user_username";
            // 
            // rowuser_password
            // 
            this.rowuser_password.Name = "rowuser_password";
            this.rowuser_password.Properties.Caption = "Password";
            this.rowuser_password.Properties.FieldName = "user_password";
            // 
            // rowuser_group_id
            // 
            this.rowuser_group_id.Height = 18;
            this.rowuser_group_id.Name = "rowuser_group_id";
            this.rowuser_group_id.Properties.Caption = "user_group_id";
            this.rowuser_group_id.Properties.FieldName = "user_group_id";
            this.rowuser_group_id.Properties.RowEdit = this.repositoryItemLookUpEdit2;
            // 
            // rowuser_timezone
            // 
            this.rowuser_timezone.Name = "rowuser_timezone";
            this.rowuser_timezone.Properties.Caption = "TimeZone";
            this.rowuser_timezone.Properties.FieldName = "user_timezone";
            this.rowuser_timezone.Properties.ReadOnly = true;
            this.rowuser_timezone.Properties.RowEdit = this.repositoryItemLookUpEditTimeZone;
            // 
            // Optional
            // 
            this.Optional.ChildRows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.rowuser_resource_id,
            this.rowuser_inactive});
            this.Optional.Height = 15;
            this.Optional.Name = "Optional";
            this.Optional.Properties.Caption = "Optional";
            // 
            // rowuser_resource_id
            // 
            this.rowuser_resource_id.Height = 18;
            this.rowuser_resource_id.Name = "rowuser_resource_id";
            this.rowuser_resource_id.Properties.Caption = "user_resource_id";
            this.rowuser_resource_id.Properties.FieldName = "user_resource_id";
            this.rowuser_resource_id.Properties.RowEdit = this.repositoryItemLookUpEditDefaultResource2;
            // 
            // rowuser_inactive
            // 
            this.rowuser_inactive.Name = "rowuser_inactive";
            this.rowuser_inactive.Properties.Caption = "Inactive";
            this.rowuser_inactive.Properties.FieldName = "user_inactive";
            // 
            // userTableAdapter
            // 
            this.userTableAdapter.ClearBeforeFill = true;
            // 
            // barEditItem1
            // 
            this.barEditItem1.Edit = this.repositoryItemGridLookUpEdit1;
            this.barEditItem1.Glyph = Scheduler.Properties.Resources.find1;
            this.barEditItem1.Id = 9;
            this.barEditItem1.Name = "barEditItem1";
            this.barEditItem1.Width = 150;
            // 
            // repositoryItemGridLookUpEdit1
            // 
            this.repositoryItemGridLookUpEdit1.AutoHeight = false;
            this.repositoryItemGridLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemGridLookUpEdit1.DataSource = this.bindingSourceUserDropdown;
            this.repositoryItemGridLookUpEdit1.DisplayMember = "user_username";
            this.repositoryItemGridLookUpEdit1.Name = "repositoryItemGridLookUpEdit1";
            this.repositoryItemGridLookUpEdit1.NullText = "Search for a User...";
            this.repositoryItemGridLookUpEdit1.PopupFormMinSize = new System.Drawing.Size(625, 0);
            this.repositoryItemGridLookUpEdit1.ValueMember = "user_user_id";
            this.repositoryItemGridLookUpEdit1.View = this.repositoryItemGridLookUpEdit1View;
            // 
            // bindingSourceUserDropdown
            // 
            this.bindingSourceUserDropdown.DataMember = "user";
            this.bindingSourceUserDropdown.DataSource = this.schedulerDataSet;
            // 
            // schedulerDataSetUnfiltered
            // 
            this.schedulerDataSetUnfiltered.DataSetName = "SchedulerDataSetUnfiltered";
            this.schedulerDataSetUnfiltered.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // repositoryItemGridLookUpEdit1View
            // 
            this.repositoryItemGridLookUpEdit1View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.coluser_user_id1,
            this.coluser_username1,
            this.coluser_password1,
            this.coluser_group_id1,
            this.coluser_inactive1,
            this.coluser_timezone1,
            this.coluser_resource_id1});
            this.repositoryItemGridLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.repositoryItemGridLookUpEdit1View.HorzScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Never;
            this.repositoryItemGridLookUpEdit1View.Name = "repositoryItemGridLookUpEdit1View";
            this.repositoryItemGridLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.repositoryItemGridLookUpEdit1View.OptionsView.ShowAutoFilterRow = true;
            this.repositoryItemGridLookUpEdit1View.OptionsView.ShowDetailButtons = false;
            this.repositoryItemGridLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // coluser_user_id1
            // 
            this.coluser_user_id1.FieldName = "user_user_id";
            this.coluser_user_id1.Name = "coluser_user_id1";
            this.coluser_user_id1.OptionsColumn.ReadOnly = true;
            this.coluser_user_id1.Visible = true;
            this.coluser_user_id1.VisibleIndex = 0;
            // 
            // coluser_username1
            // 
            this.coluser_username1.FieldName = "user_username";
            this.coluser_username1.Name = "coluser_username1";
            this.coluser_username1.Visible = true;
            this.coluser_username1.VisibleIndex = 1;
            // 
            // coluser_password1
            // 
            this.coluser_password1.FieldName = "user_password";
            this.coluser_password1.Name = "coluser_password1";
            this.coluser_password1.Visible = false;
            this.coluser_password1.VisibleIndex = -1;
            // 
            // coluser_group_id1
            // 
            this.coluser_group_id1.FieldName = "user_group_id";
            this.coluser_group_id1.Name = "coluser_group_id1";
            this.coluser_group_id1.Visible = true;
            this.coluser_group_id1.VisibleIndex = 3;
            // 
            // coluser_inactive1
            // 
            this.coluser_inactive1.FieldName = "user_inactive";
            this.coluser_inactive1.Name = "coluser_inactive1";
            this.coluser_inactive1.Visible = true;
            this.coluser_inactive1.VisibleIndex = 4;
            // 
            // coluser_timezone1
            // 
            this.coluser_timezone1.FieldName = "user_timezone";
            this.coluser_timezone1.Name = "coluser_timezone1";
            this.coluser_timezone1.Visible = true;
            this.coluser_timezone1.VisibleIndex = 5;
            // 
            // coluser_resource_id1
            // 
            this.coluser_resource_id1.FieldName = "user_resource_id";
            this.coluser_resource_id1.Name = "coluser_resource_id1";
            this.coluser_resource_id1.Visible = true;
            this.coluser_resource_id1.VisibleIndex = 6;
            // 
            // groupTableAdapter
            // 
            this.groupTableAdapter.ClearBeforeFill = true;
            // 
            // resourceTableAdapter
            // 
            this.resourceTableAdapter.ClearBeforeFill = true;
            // 
            // frmUser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 25F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BarSearch = this.barEditItem1;
            this.Captioning = "User";
            this.CaptioningPlural = "Users";
            this.ClientSize = new System.Drawing.Size(1634, 1137);
            this.Controls.Add(this.clientPanel);
            this.FormBindingSource = this.userBindingSource;
            this.FormDataTable = this.schedulerDataSet.user;
            this.FormTableAdapter = this.userTableAdapter;
            this.GridControlValidated = this.gridControlValidated1;
            this.Margin = new System.Windows.Forms.Padding(12);
            this.Name = "frmUser";
            this.NewRecordFocusedRowFieldName = "user_username";
            this.SearchByField = "user_user_id";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.VGridControlValidated = this.vGridControlValidated1;
            this.Load += new System.EventHandler(this.frmUser_Load);
            this.Controls.SetChildIndex(this.clientPanel, 0);
            this.Controls.SetChildIndex(this.ribbonControl, 0);
            this.Controls.SetChildIndex(this.MainPanel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MainPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelGrid)).EndInit();
            this.panelGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.clientPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlValidated1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.userBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.schedulerDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEditTimeZones)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEditDefaultResource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resourceBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vGridControlValidated1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEditTimeZone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEditDefaultResource2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceUserDropdown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.schedulerDataSetUnfiltered)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1View)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
