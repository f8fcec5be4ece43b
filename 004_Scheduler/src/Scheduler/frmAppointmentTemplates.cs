/*
 * Appointment-template records are shown and edited on a form built on the framework's frmData
 * base class. Each constructor opens the form either for a new record or for one record ID, loads
 * the global configuration, builds the designer controls, and then registers field validation
 * rules before calling InitializeForm. RefreshDataCore fills the status and label lookup tables
 * first and the templates table last, all into one dataset. A list grid and a vertical detail grid
 * share one binding source over the templates table. The ribbon search lookup reads the same table
 * through a second binding source.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Valrovio.Domain.Collections;
using Valrovio.Domain.Models;
using Valrovio.Framework.Configuration;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.Utils;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Rows;
using System.ComponentModel;
using System.Drawing;
using System.Configuration;

// This namespace contains all code dealing with the viewing/editing of Appointment Templates
namespace Scheduler {
    // This class encapsulates the frmData (VisualFramework) and provides specific methods required for the 
    // appointment templates table.
    public class frmAppointmentTemplates : Valrovio.VisualFramework.Forms.frmData {

      // Overrides the parent class to retrieve information from our own properties using the GlobalConfiguration
       private string _FreeLimitExceededMessage;
       /// <summary>
       /// The backing fields stay null until a setter runs, because the getters only return what a
       /// setter stored.
       /// </summary>
       private string _TrialLimitExceededMessage;
       private string _PaidLimitExceededMessage;
        public override string FreeLimitExceededMessage {
          get { return _FreeLimitExceededMessage; }
          // The setter ignores the assigned value and stores the configuration text under key
          // PRICING.FREELIMITEXCEEDEDMESSAGE, so it depends on gl already being set.
          set { _FreeLimitExceededMessage = gl["PRICING." + "FREELIMITEXCEEDEDMESSAGE"]; }
        }
        public override string TrialLimitExceededMessage {
            get { return _TrialLimitExceededMessage; }
            // The setter likewise discards the value and reads the trial-limit text from gl.
            set { _TrialLimitExceededMessage = gl["PRICING." + "TRIALLIMITEXCEEDEDMESSAGE"]; }
        }
        public override string PaidLimitExceededMessage {
          get { return _PaidLimitExceededMessage; }
          // The setter likewise discards the value and reads the paid-limit text from gl.
          set { _PaidLimitExceededMessage = gl["PRICING." + "PAIDLIMITEXCEEDEDMESSAGE"]; }
        }

        // Get global object used to access the Configuration settings
        IGlobalConfiguration gl;       

        /// <summary>
        /// This container owns the binding sources created with it in InitializeComponent, and
        /// Dispose releases them.
        /// </summary>
        private System.ComponentModel.IContainer components;

      // Default constructor (calls InitializeComponent() which initialises the form named frmAppointmentTemplates)
        public frmAppointmentTemplates(bool AddRecord)
            : base(Globals.Gl.GetConfiguration(), (bool)AddRecord) {
            // gl is assigned here, after the base constructor has finished.
            gl = Globals.Gl.GetConfiguration();
            InitializeComponent();
            // This call must come after InitializeComponent because it uses the table adapters and
            // controls created there.
            this.InitializeValidation();
        }

        // Constructor used to specify which particular record is to be viewed (calls InitializeComponent() which 
        // initialises the form named frmAppointmentTemplates)
        public frmAppointmentTemplates(int AppointmentTemplateID)
            : base(Globals.Gl.GetConfiguration(), (object)AppointmentTemplateID) {
            // Same sequence as the other constructor; only the base call differs, passing the
            // record ID boxed as object.
            gl = Globals.Gl.GetConfiguration();        
            InitializeComponent();
            this.InitializeValidation();
        }

        // This method intitializes the validation for all controls on the form
        private void InitializeValidation() {

            // All three adapters are prepared before InitializeForm runs at the end of this
            // method.
            this.dragdropappointmentsTableAdapter.InitializeGlobals();
            this.labelTableAdapter.InitializeGlobals();
            this.statusTableAdapter.InitializeGlobals();

            // Add the fields which may be validated in the form
            FieldCollection validateFields = new FieldCollection();

            // The empty pattern and message mean no format check, and the true argument marks the
            // key read-only.
            validateFields.Add("drag_appointment_id",                                            // Field/Control name defined in the dataset file (dsDragDropAppointments.xsd)
               new Field("", "",                                                             // Validation types and validation pattern are not required for the primary key
                         "ID", null, "", true, null));                                       // Add name amd default value, description and read-only condition

            // Pattern ".+" needs at least one character, so an empty name gets the shown message.
            validateFields.Add("drag_appointment_name",
                new Field(".+", "Display Name cannot be empty", "Display Name", "", "Display name is used to describe the appointment template on the main form.", false, null));

            // This two-argument overload gives only a caption and a description, so subject has no
            // pattern.
            validateFields.Add("drag_appointment_subject",
                new Field("Subject", "Template appointment subject."));

            validateFields.Add("drag_appointment_description",
                new Field("Description", "Template appointment description."));


            // The pattern needs a nonzero digit after any leading zeros, so "0" or "" cannot match
            // as a whole value while "015" can; new records default to 60.
            validateFields.Add("drag_appointment_duration",
                new Field("0*[1-9][0-9]*", "Duration cannot be empty", "Duration (min)", 60, "Template appointment duration.", false, null));

            // The empty pattern means no format check; the default value 0 is the initial label
            // ID.
            validateFields.Add("drag_appointment_label_id",
                new Field("", "", "Label", 0, "Template appointment label.", false, null));


            validateFields.Add("drag_appointment_status_id",
                new Field("", "", "Status", 0,  "Template appointment status.", false, null));

            // Fields must be assigned before InitializeForm, which applies these rules to the
            // controls.
            this.Fields = validateFields;

            // Initialize the form and the associated controls using the validation patterns specified above
            // and add formatting/special display properties set in the Visual Studio designer
            this.InitializeForm();
        }

        // This method is called just after form has initialized
        private void frmAppointmentTemplates_Load(System.Object sender, System.EventArgs e) {

        }

        // This method fills the form's dataset from the table adapters
        // and so populates the form's controls
        protected override void RefreshDataCore(bool forceRefresh) {

            // Load the status and label lookups, then the templates themselves
            try {

                // Each adapter has ClearBeforeFill set, so a refresh replaces the rows instead of
                // appending them.
                this.statusTableAdapter.Fill(this.dsDragDropAppointments.status);

                this.labelTableAdapter.Fill(this.dsDragDropAppointments.label);

                // The templates table is filled last, after both tables its lookup editors read
                // from.
                this.dragdropappointmentsTableAdapter.Fill(this.dsDragDropAppointments.dragdropappointments); 
            }
            catch (Exception) {
                    // Raise exception to indicate connection failure.
                    throw new Valrovio.VisualFramework.Components.FailedConnectionException();
            }
  
        }

        // This method returns the count of records in the table for checking against any
        // license restrictions
        protected override int GetTableRecordCount() {

            // Returning 0 makes the record count used for license checks zero whatever the table
            // holds.
            return 0;
        }

        // This method overrides the parent implementation and leaves the license settings unchanged.
        protected override void RefreshDataLicensesSettings() {
        }


        // This method takes any disposable contents of the form and frees off the memory
        protected override void Dispose(bool disposing) {
            // components is null only if InitializeComponent never ran, so the check avoids
            // dereferencing null.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        // This method is called by the constructor and was also created by the designer to initialise the
        // form and its controls - note Visual Studio Designer Tools doesn't always allow you to use it. In
        // these cases it is simpler to change the properties of the controls on the form using the editor
        // in the Properties window.
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.gridControlValidated1 = new Valrovio.VisualFramework.Controls.GridControlValidated();
            this.dragdropappointmentsBindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.dsDragDropAppointments = new Scheduler.dsDragDropAppointments();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.coldrag_appointment_id = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coldrag_appointment_subject = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coldrag_appointment_description = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coldrag_appointment_label_id = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.labelBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.coldrag_appointment_status_id = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.statusBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.coldrag_appointment_name = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coldrag_appointment_duration = new DevExpress.XtraGrid.Columns.GridColumn();
            this.vGridControlValidated1 = new Valrovio.VisualFramework.Controls.VGridControlValidated();
            this.repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.repositoryItemLookUpEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.repositoryItemMemoEditDescription = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.categoryRowRequired = new DevExpress.XtraVerticalGrid.Rows.CategoryRow();
            this.rowdrag_appointment_id = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowdrag_appointment_name = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.categoryRowOther = new DevExpress.XtraVerticalGrid.Rows.CategoryRow();
            this.rowdrag_appointment_subject = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowdrag_appointment_description = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowdrag_appointment_duration = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowdrag_appointment_label_id = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowdrag_appointment_status_id = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.dragdropappointmentsTableAdapter = new Scheduler.dsDragDropAppointmentsTableAdapters.dragdropappointmentsTableAdapter();
            this.barEditItem1 = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemGridLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.dragdropappointmentsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.repositoryItemGridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.coldrag_appointment_name1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coldrag_appointment_subject1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coldrag_appointment_description1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coldrag_appointment_duration1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemGridLookUpEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.repositoryItemGridLookUpEdit2View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.labelTableAdapter = new Scheduler.dsDragDropAppointmentsTableAdapters.labelTableAdapter();
            this.statusTableAdapter = new Scheduler.dsDragDropAppointmentsTableAdapters.statusTableAdapter();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MainPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelGrid)).BeginInit();
            this.panelGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlValidated1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dragdropappointmentsBindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsDragDropAppointments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vGridControlValidated1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEditDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dragdropappointmentsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit2View)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbonControl
            // 
            this.ribbonControl.ExpandCollapseItem.Id = 0;
            this.ribbonControl.Items.AddRange(new DevExpress.XtraBars.BarItem[] {barEditItem1});
            this.ribbonControl.Margin = new System.Windows.Forms.Padding(7, 8, 7, 8);
			this.ribbonControl.MaxItemId = 11;
			this.ribbonControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {this.repositoryItemGridLookUpEdit1,
            this.repositoryItemGridLookUpEdit2});
            this.ribbonControl.Size = new System.Drawing.Size(794, 127);

            // 
            // MainPanel
            // 
            this.MainPanel.Location = new System.Drawing.Point(0, 127);
            this.MainPanel.Margin = new System.Windows.Forms.Padding(7, 8, 7, 8);
            this.MainPanel.Size = new System.Drawing.Size(794, 291);
            // 
            // panelGrid
            // 
            this.panelGrid.Controls.Add(this.vGridControlValidated1);
            this.panelGrid.Controls.Add(this.gridControlValidated1);
            this.panelGrid.Size = new System.Drawing.Size(774, 251);
            // 
            // ribbonPageGroupSearch
            // 
            this.ribbonPageGroupSearch.ItemLinks.Add(this.barEditItem1);
            // 
            // gridControlValidated1
            // 
            this.gridControlValidated1.DataSource = this.dragdropappointmentsBindingSource1;
            this.gridControlValidated1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlValidated1.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gridControlValidated1.Location = new System.Drawing.Point(0, 0);
            this.gridControlValidated1.MainView = this.gridView1;
            this.gridControlValidated1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gridControlValidated1.Name = "gridControlValidated1";
            this.gridControlValidated1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemLookUpEdit3,
            this.repositoryItemLookUpEdit4});
            this.gridControlValidated1.Size = new System.Drawing.Size(774, 251);
            this.gridControlValidated1.TabIndex = 0;
            this.gridControlValidated1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // dragdropappointmentsBindingSource1
            // 
            this.dragdropappointmentsBindingSource1.DataMember = "dragdropappointments";
            this.dragdropappointmentsBindingSource1.DataSource = this.dsDragDropAppointments;
            // 
            // dsDragDropAppointments
            // 
            this.dsDragDropAppointments.DataSetName = "dsDragDropAppointments";
            this.dsDragDropAppointments.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.coldrag_appointment_id,
            this.coldrag_appointment_subject,
            this.coldrag_appointment_description,
            this.coldrag_appointment_label_id,
            this.coldrag_appointment_status_id,
            this.coldrag_appointment_name,
            this.coldrag_appointment_duration});
            this.gridView1.GridControl = this.gridControlValidated1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsSelection.MultiSelect = true;
            this.gridView1.OptionsView.ColumnAutoWidth = false;
            this.gridView1.OptionsView.ShowDetailButtons = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // coldrag_appointment_id
            // 
            this.coldrag_appointment_id.Caption = "drag_appointment_id";
            this.coldrag_appointment_id.FieldName = "drag_appointment_id";
            this.coldrag_appointment_id.Name = "coldrag_appointment_id";
            this.coldrag_appointment_id.OptionsColumn.ReadOnly = true;
            this.coldrag_appointment_id.Visible = true;
            this.coldrag_appointment_id.VisibleIndex = 0;
            this.coldrag_appointment_id.Width = 48;
            // 
            // coldrag_appointment_subject
            // 
            this.coldrag_appointment_subject.Caption = "drag_appointment_subject";
            this.coldrag_appointment_subject.FieldName = "drag_appointment_subject";
            this.coldrag_appointment_subject.Name = "coldrag_appointment_subject";
            this.coldrag_appointment_subject.Visible = true;
            this.coldrag_appointment_subject.VisibleIndex = 2;
            this.coldrag_appointment_subject.Width = 170;
            // 
            // coldrag_appointment_description
            // 
            this.coldrag_appointment_description.Caption = "drag_appointment_description";
            this.coldrag_appointment_description.FieldName = "drag_appointment_description";
            this.coldrag_appointment_description.Name = "coldrag_appointment_description";
            this.coldrag_appointment_description.Visible = true;
            this.coldrag_appointment_description.VisibleIndex = 3;
            this.coldrag_appointment_description.Width = 249;
            // 
            // coldrag_appointment_label_id
            // 
            this.coldrag_appointment_label_id.Caption = "drag_appointment_label_id";
            this.coldrag_appointment_label_id.ColumnEdit = this.repositoryItemLookUpEdit4;
            this.coldrag_appointment_label_id.FieldName = "drag_appointment_label_id";
            this.coldrag_appointment_label_id.Name = "coldrag_appointment_label_id";
            this.coldrag_appointment_label_id.Visible = true;
            this.coldrag_appointment_label_id.VisibleIndex = 5;
            this.coldrag_appointment_label_id.Width = 81;
            // 
            // repositoryItemLookUpEdit4
            // 
            this.repositoryItemLookUpEdit4.AutoHeight = false;
            this.repositoryItemLookUpEdit4.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit4.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("label_displayname", "Label", 93, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
            this.repositoryItemLookUpEdit4.DataSource = this.labelBindingSource;
            this.repositoryItemLookUpEdit4.DisplayMember = "label_displayname";
            this.repositoryItemLookUpEdit4.Name = "repositoryItemLookUpEdit4";
            this.repositoryItemLookUpEdit4.NullText = "Label";
            this.repositoryItemLookUpEdit4.ValueMember = "label_id";
            // 
            // labelBindingSource
            // 
            this.labelBindingSource.DataMember = "label";
            this.labelBindingSource.DataSource = this.dsDragDropAppointments;
            // 
            // coldrag_appointment_status_id
            // 
            this.coldrag_appointment_status_id.Caption = "drag_appointment_status_id";
            this.coldrag_appointment_status_id.ColumnEdit = this.repositoryItemLookUpEdit3;
            this.coldrag_appointment_status_id.FieldName = "drag_appointment_status_id";
            this.coldrag_appointment_status_id.Name = "coldrag_appointment_status_id";
            this.coldrag_appointment_status_id.Visible = true;
            this.coldrag_appointment_status_id.VisibleIndex = 6;
            // 
            // repositoryItemLookUpEdit3
            // 
            this.repositoryItemLookUpEdit3.AutoHeight = false;
            this.repositoryItemLookUpEdit3.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit3.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("status_displayname", "Status", 101, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
            this.repositoryItemLookUpEdit3.DataSource = this.statusBindingSource;
            this.repositoryItemLookUpEdit3.DisplayMember = "status_displayname";
            this.repositoryItemLookUpEdit3.Name = "repositoryItemLookUpEdit3";
            this.repositoryItemLookUpEdit3.NullText = "Choose a status...";
            this.repositoryItemLookUpEdit3.ValueMember = "status_id";
            // 
            // statusBindingSource
            // 
            this.statusBindingSource.DataMember = "status";
            this.statusBindingSource.DataSource = this.dsDragDropAppointments;
            // 
            // coldrag_appointment_name
            // 
            this.coldrag_appointment_name.Caption = "drag_appointment_name";
            this.coldrag_appointment_name.FieldName = "drag_appointment_name";
            this.coldrag_appointment_name.Name = "coldrag_appointment_name";
            this.coldrag_appointment_name.Visible = true;
            this.coldrag_appointment_name.VisibleIndex = 1;
            this.coldrag_appointment_name.Width = 194;
            // 
            // coldrag_appointment_duration
            // 
            this.coldrag_appointment_duration.Caption = "drag_appointment_duration";
            this.coldrag_appointment_duration.FieldName = "drag_appointment_duration";
            this.coldrag_appointment_duration.Name = "coldrag_appointment_duration";
            this.coldrag_appointment_duration.Visible = true;
            this.coldrag_appointment_duration.VisibleIndex = 4;
            // 
            // vGridControlValidated1
            // 
            this.vGridControlValidated1.DataSource = this.dragdropappointmentsBindingSource1;
            this.vGridControlValidated1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vGridControlValidated1.Location = new System.Drawing.Point(0, 0);
            this.vGridControlValidated1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.vGridControlValidated1.Name = "vGridControlValidated1";
            this.vGridControlValidated1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemLookUpEdit1,
            this.repositoryItemLookUpEdit2,
            this.repositoryItemMemoEditDescription});
            this.vGridControlValidated1.RowHeaderWidth = 114;
            this.vGridControlValidated1.Rows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.categoryRowRequired,
            this.categoryRowOther});
            this.vGridControlValidated1.Size = new System.Drawing.Size(774, 251);
            this.vGridControlValidated1.TabIndex = 1;
            this.vGridControlValidated1.TreeButtonStyle = DevExpress.XtraVerticalGrid.TreeButtonStyle.TreeView;
            // 
            // repositoryItemLookUpEdit1
            // 
            this.repositoryItemLookUpEdit1.AutoHeight = false;
            this.repositoryItemLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit1.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("label_displayname", "Label", 93, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
            this.repositoryItemLookUpEdit1.DataSource = this.labelBindingSource;
            this.repositoryItemLookUpEdit1.DisplayMember = "label_displayname";
            this.repositoryItemLookUpEdit1.Name = "repositoryItemLookUpEdit1";
            this.repositoryItemLookUpEdit1.NullText = "Choose a label...";
            this.repositoryItemLookUpEdit1.ValueMember = "label_id";
            // 
            // repositoryItemLookUpEdit2
            // 
            this.repositoryItemLookUpEdit2.AutoHeight = false;
            this.repositoryItemLookUpEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit2.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("status_displayname", "Status", 101, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
            this.repositoryItemLookUpEdit2.DataSource = this.statusBindingSource;
            this.repositoryItemLookUpEdit2.DisplayMember = "status_displayname";
            this.repositoryItemLookUpEdit2.Name = "repositoryItemLookUpEdit2";
            this.repositoryItemLookUpEdit2.NullText = "Choose a status...";
            this.repositoryItemLookUpEdit2.ValueMember = "status_id";
            // 
            // repositoryItemMemoEditDescription
            // 
            this.repositoryItemMemoEditDescription.Name = "repositoryItemMemoEditDescription";
            // 
            // categoryRowRequired
            // 
            this.categoryRowRequired.ChildRows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.rowdrag_appointment_id,
            this.rowdrag_appointment_name});
            this.categoryRowRequired.Name = "categoryRowRequired";
            this.categoryRowRequired.Properties.Caption = "Required Information";
            // 
            // rowdrag_appointment_id
            // 
            this.rowdrag_appointment_id.Name = "rowdrag_appointment_id";
            this.rowdrag_appointment_id.Properties.Caption = "drag_appointment_id";
            this.rowdrag_appointment_id.Properties.FieldName = "drag_appointment_id";
            this.rowdrag_appointment_id.Properties.ReadOnly = true;
            // 
            // rowdrag_appointment_name
            // 
            this.rowdrag_appointment_name.Name = "rowdrag_appointment_name";
            this.rowdrag_appointment_name.Properties.Caption = "drag_appointment_name";
            this.rowdrag_appointment_name.Properties.FieldName = "drag_appointment_name";
            // 
            // categoryRowOther
            // 
            this.categoryRowOther.ChildRows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.rowdrag_appointment_subject,
            this.rowdrag_appointment_description,
            this.rowdrag_appointment_duration,
            this.rowdrag_appointment_label_id,
            this.rowdrag_appointment_status_id});
            this.categoryRowOther.Name = "categoryRowOther";
            this.categoryRowOther.Properties.Caption = "Detail Information";
            // 
            // rowdrag_appointment_subject
            // 
            this.rowdrag_appointment_subject.Name = "rowdrag_appointment_subject";
            this.rowdrag_appointment_subject.Properties.Caption = "drag_appointment_subject";
            this.rowdrag_appointment_subject.Properties.FieldName = "drag_appointment_subject";
            // 
            // rowdrag_appointment_description
            // 
            this.rowdrag_appointment_description.Name = "rowdrag_appointment_description";
            this.rowdrag_appointment_description.Properties.Caption = "drag_appointment_description";
            this.rowdrag_appointment_description.Properties.FieldName = "drag_appointment_description";
            this.rowdrag_appointment_description.Properties.RowEdit = this.repositoryItemMemoEditDescription;
            // 
            // rowdrag_appointment_duration
            // 
            this.rowdrag_appointment_duration.Name = "rowdrag_appointment_duration";
            this.rowdrag_appointment_duration.Properties.Caption = "drag_appointment_duration";
            this.rowdrag_appointment_duration.Properties.FieldName = "drag_appointment_duration";
            // 
            // rowdrag_appointment_label_id
            // 
            this.rowdrag_appointment_label_id.Name = "rowdrag_appointment_label_id";
            this.rowdrag_appointment_label_id.Properties.Caption = "drag_appointment_label_id";
            this.rowdrag_appointment_label_id.Properties.FieldName = "drag_appointment_label_id";
            this.rowdrag_appointment_label_id.Properties.RowEdit = this.repositoryItemLookUpEdit1;
            // 
            // rowdrag_appointment_status_id
            // 
            this.rowdrag_appointment_status_id.Name = "rowdrag_appointment_status_id";
            this.rowdrag_appointment_status_id.Properties.Caption = "drag_appointment_status_id";
            this.rowdrag_appointment_status_id.Properties.FieldName = "drag_appointment_status_id";
            this.rowdrag_appointment_status_id.Properties.RowEdit = this.repositoryItemLookUpEdit2;
            // 
            // dragdropappointmentsTableAdapter
            // 
            this.dragdropappointmentsTableAdapter.ClearBeforeFill = true;
            // 
            // barEditItem1
            // 
            this.barEditItem1.Edit = this.repositoryItemGridLookUpEdit1;
            this.barEditItem1.Glyph = global::Scheduler.Properties.Resources.find1;
            this.barEditItem1.Id = 9;
            this.barEditItem1.Name = "barEditItem1";
            this.barEditItem1.Width = 125;
            // 
            // repositoryItemGridLookUpEdit1
            // 
            this.repositoryItemGridLookUpEdit1.AutoHeight = false;
            this.repositoryItemGridLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemGridLookUpEdit1.DataSource = this.dragdropappointmentsBindingSource;
            this.repositoryItemGridLookUpEdit1.DisplayMember = "drag_appointment_name";
            this.repositoryItemGridLookUpEdit1.Name = "repositoryItemGridLookUpEdit1";
            this.repositoryItemGridLookUpEdit1.NullText = "";
            this.repositoryItemGridLookUpEdit1.ValueMember = "drag_appointment_id";
            this.repositoryItemGridLookUpEdit1.View = this.repositoryItemGridLookUpEdit1View;
            // 
            // dragdropappointmentsBindingSource
            // 
            this.dragdropappointmentsBindingSource.DataMember = "dragdropappointments";
            this.dragdropappointmentsBindingSource.DataSource = this.dsDragDropAppointments;
            // 
            // repositoryItemGridLookUpEdit1View
            // 
            this.repositoryItemGridLookUpEdit1View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.coldrag_appointment_name1,
            this.coldrag_appointment_subject1,
            this.coldrag_appointment_description1,
            this.coldrag_appointment_duration1});
            this.repositoryItemGridLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.repositoryItemGridLookUpEdit1View.Name = "repositoryItemGridLookUpEdit1View";
            this.repositoryItemGridLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.repositoryItemGridLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // coldrag_appointment_name1
            // 
            this.coldrag_appointment_name1.Caption = "drag_appointment_name";
            this.coldrag_appointment_name1.FieldName = "drag_appointment_name";
            this.coldrag_appointment_name1.Name = "coldrag_appointment_name1";
            this.coldrag_appointment_name1.Visible = true;
            this.coldrag_appointment_name1.VisibleIndex = 1;
            // 
            // coldrag_appointment_subject1
            // 
            this.coldrag_appointment_subject1.Caption = "drag_appointment_subject";
            this.coldrag_appointment_subject1.FieldName = "drag_appointment_subject";
            this.coldrag_appointment_subject1.Name = "coldrag_appointment_subject1";
            this.coldrag_appointment_subject1.Visible = true;
            this.coldrag_appointment_subject1.VisibleIndex = 0;
            // 
            // coldrag_appointment_description1
            // 
            this.coldrag_appointment_description1.Caption = "drag_appointment_description";
            this.coldrag_appointment_description1.FieldName = "drag_appointment_description";
            this.coldrag_appointment_description1.Name = "coldrag_appointment_description1";
            this.coldrag_appointment_description1.Visible = true;
            this.coldrag_appointment_description1.VisibleIndex = 2;
            // 
            // coldrag_appointment_duration1
            // 
            this.coldrag_appointment_duration1.Caption = "drag_appointment_duration";
            this.coldrag_appointment_duration1.FieldName = "drag_appointment_duration";
            this.coldrag_appointment_duration1.Name = "coldrag_appointment_duration1";
            this.coldrag_appointment_duration1.Visible = true;
            this.coldrag_appointment_duration1.VisibleIndex = 3;
            // 
            // repositoryItemGridLookUpEdit2
            // 
            this.repositoryItemGridLookUpEdit2.AutoHeight = false;
            this.repositoryItemGridLookUpEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemGridLookUpEdit2.Name = "repositoryItemGridLookUpEdit2";
            this.repositoryItemGridLookUpEdit2.View = this.repositoryItemGridLookUpEdit2View;
            // 
            // repositoryItemGridLookUpEdit2View
            // 
            this.repositoryItemGridLookUpEdit2View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.repositoryItemGridLookUpEdit2View.Name = "repositoryItemGridLookUpEdit2View";
            this.repositoryItemGridLookUpEdit2View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.repositoryItemGridLookUpEdit2View.OptionsView.ShowGroupPanel = false;
            // 
            // labelTableAdapter
            // 
            this.labelTableAdapter.ClearBeforeFill = true;
            // 
            // statusTableAdapter
            // 
            this.statusTableAdapter.ClearBeforeFill = true;
            //
            // frmAppointmentTemplates
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BarSearch = this.barEditItem1;
            this.Captioning = "Template";
            this.CaptioningPlural = "Appointment Templates";
            this.ClientSize = new System.Drawing.Size(794, 443);
            this.FormBindingSource = this.dragdropappointmentsBindingSource1;
            this.FormDataTable = this.dsDragDropAppointments.dragdropappointments;
            this.FormTableAdapter = this.dragdropappointmentsTableAdapter;
            this.GridControlValidated = this.gridControlValidated1;
            this.HelpTopic = "AppointmentTemplates.htm";
            this.Margin = new System.Windows.Forms.Padding(7, 8, 7, 8);
            this.Name = "frmAppointmentTemplates";
            this.NewRecordFocusedRowFieldName = "drag_appointment_name";
            this.SearchByField = "drag_appointment_id";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.VGridControlValidated = this.vGridControlValidated1;
            this.Load += new System.EventHandler(this.frmAppointmentTemplates_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MainPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelGrid)).EndInit();
            this.panelGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlValidated1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dragdropappointmentsBindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsDragDropAppointments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vGridControlValidated1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEditDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dragdropappointmentsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit2View)).EndInit();
			this.ResumeLayout(false);
        }
		#endregion

      private Valrovio.VisualFramework.Controls.GridControlValidated gridControlValidated1;
      private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
      private Valrovio.VisualFramework.Controls.VGridControlValidated vGridControlValidated1;
      /// <summary>
      /// One dataset instance holds the template, label and status tables that every binding source
      /// on the form reads.
      /// </summary>
      private dsDragDropAppointments dsDragDropAppointments;
      /// <summary>
      /// This adapter is also the form's FormTableAdapter and fills the templates table.
      /// </summary>
      private Scheduler.dsDragDropAppointmentsTableAdapters.dragdropappointmentsTableAdapter dragdropappointmentsTableAdapter;
      /// <summary>
      /// This binding source feeds both the list grid and the vertical grid, and it is also
      /// FormBindingSource, so both views follow the same current row.
      /// </summary>
      private BindingSource dragdropappointmentsBindingSource1;
      private EditorRow rowdrag_appointment_id;
      private EditorRow rowdrag_appointment_subject;
      private EditorRow rowdrag_appointment_description;
      private EditorRow rowdrag_appointment_label_id;
      private EditorRow rowdrag_appointment_status_id;
      private EditorRow rowdrag_appointment_name;
      private EditorRow rowdrag_appointment_duration;
      private GridColumn coldrag_appointment_id;
      private GridColumn coldrag_appointment_subject;
      private GridColumn coldrag_appointment_description;
      private GridColumn coldrag_appointment_label_id;
      private GridColumn coldrag_appointment_status_id;
      private GridColumn coldrag_appointment_name;
      private GridColumn coldrag_appointment_duration;
      private DevExpress.XtraBars.BarEditItem barEditItem1;
      private RepositoryItemGridLookUpEdit repositoryItemGridLookUpEdit1;
      private GridView repositoryItemGridLookUpEdit1View;
      /// <summary>
      /// This separate binding source over the same templates table feeds only the ribbon search
      /// lookup, whose ValueMember is drag_appointment_id, matching SearchByField.
      /// </summary>
      private BindingSource dragdropappointmentsBindingSource;
      private GridColumn coldrag_appointment_name1;
      private GridColumn coldrag_appointment_subject1;
      private GridColumn coldrag_appointment_description1;
      private GridColumn coldrag_appointment_duration1;
      private RepositoryItemGridLookUpEdit repositoryItemGridLookUpEdit2;
      private GridView repositoryItemGridLookUpEdit2View;
      private DevExpress.XtraVerticalGrid.Rows.CategoryRow categoryRowRequired;
      private DevExpress.XtraVerticalGrid.Rows.CategoryRow categoryRowOther;
      /// <summary>
      /// Lookup editors 1 and 2 serve the vertical-grid label and status rows; they map stored IDs
      /// to display names.
      /// </summary>
      private RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
      private RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
      private BindingSource labelBindingSource;
      private Scheduler.dsDragDropAppointmentsTableAdapters.labelTableAdapter labelTableAdapter;
      private BindingSource statusBindingSource;
      private Scheduler.dsDragDropAppointmentsTableAdapters.statusTableAdapter statusTableAdapter;
      private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEditDescription;
      /// <summary>
      /// Lookup editors 3 and 4 serve the status and label columns of the list grid.
      /// </summary>
      private RepositoryItemLookUpEdit repositoryItemLookUpEdit3;
      private RepositoryItemLookUpEdit repositoryItemLookUpEdit4;
    }
}
