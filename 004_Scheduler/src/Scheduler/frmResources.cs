/*
 * Manages the resource table, presented to users as calendars, on top of the shared data-form base
 * class. RefreshDataCore loads every resource row into the unfiltered dataset; the designer-bound
 * list grid and vertical record grid show that table. InitializeValidation supplies per-field
 * labels, help text and the one required-field pattern. A licence limit on calendars comes from a
 * JSON setting, and GetTableRecordCount reports how many active rows exist. A confirmation prompt
 * guards deletion, because removing a calendar also removes its appointments.
 */
#pragma warning disable 1591

namespace Scheduler {
    using System;
    using System.ComponentModel;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraGrid.Views.Grid.ViewInfo;
    using DevExpress.XtraEditors;
    
    using DevExpress.XtraBars;
    
    using DevExpress.XtraScheduler;
    
    using System.Diagnostics;
    using DevExpress.XtraEditors.Repository;
    using System.Data;
    using System.Windows.Forms;
    using DevExpress.XtraGrid.Columns;


    /// <summary>
    ///Represents the ScheduFlow calendars form.
    /// </summary>
    public partial class frmResources : Valrovio.VisualFramework.Forms.frmData {
        
        // Overrides
        #region Overrides
        private string _FreeLimitExceededMessage;
        /// <summary>
        /// Assigning any value loads the message from configuration key
        /// PRICING.FREELIMITEXCEEDEDMESSAGE instead of storing the assigned value; the getter
        /// returns null until some assignment has happened.
        /// </summary>
        public override string FreeLimitExceededMessage {
            get {
                return _FreeLimitExceededMessage;
            }
            set {
                _FreeLimitExceededMessage = gl["PRICING.FREELIMITEXCEEDEDMESSAGE"];
            }
        }
        private string _TrialLimitExceededMessage;
        /// <summary>
        /// Same pattern as FreeLimitExceededMessage: any assignment loads the text for
        /// PRICING.TRIALLIMITEXCEEDEDMESSAGE.
        /// </summary>
        public override string TrialLimitExceededMessage {
            get {
                return _TrialLimitExceededMessage;
            }
            set {
                _TrialLimitExceededMessage = gl["PRICING.TRIALLIMITEXCEEDEDMESSAGE"];
            }
        }
        private string _PaidLimitExceededMessage;
        /// <summary>
        /// Same pattern again: any assignment loads the text for PRICING.PAIDLIMITEXCEEDEDMESSAGE.
        /// </summary>
        public override string PaidLimitExceededMessage {
            get {
                return _PaidLimitExceededMessage;
            }
            set {
                _PaidLimitExceededMessage = gl["PRICING.PAIDLIMITEXCEEDEDMESSAGE"];
            }
        }
        #endregion
        
        /// <summary>
        /// Configuration lookup used by the message setters and RefreshDataLicensesSettings; it is
        /// assigned only in the AddRecord constructor.
        /// </summary>
        Valrovio.Framework.Configuration.IGlobalConfiguration gl;                
        
        private void frmResources_Load(object sender, EventArgs e) {

        }

        // Constructors
        
        #region Constructors
        
        public frmResources(bool AddRecord) : 
                base(Globals.Gl.GetConfiguration(), AddRecord) {
            // Must be assigned before RefreshDataLicensesSettings runs, since that method reads
            // PRICING.PLANURL through it.
            gl = Globals.Gl.GetConfiguration();
            RefreshDataLicensesSettings();
            this.InitializeComponent();
            this.InitializeValidation();
            // Makes the form able to host MDI child windows.
            this.IsMdiContainer = true;
        }
        #endregion

        protected override int GetTableRecordCount()
        {
            // Counts only rows with resource_inactive = 0, so a calendar marked inactive does not
            // add to this count. For example, 5 rows with 2 inactive give 3.
            return Valrovio.Framework.Database.DatabaseLookup.DCount("resource", "resource_inactive = 0", Globals.Gl.ConnectionString);
        }

        protected override void RefreshDataLicensesSettings()
        {
            // The plan URL is taken from configuration on every refresh, whatever the licence JSON
            // holds.
            PlanUrl = gl["PRICING.PLANURL"];
            Valrovio.Framework.Configuration.DBAppSettings dataLicenses = new Valrovio.Framework.Configuration.DBAppSettings(Globals.Gl.ConnectionString);

            Models.ScheduFlowLicense schedulerLicense = new Models.ScheduFlowLicense();
            string emptyJson = Newtonsoft.Json.JsonConvert.SerializeObject(schedulerLicense);
            // Reads the "datalicenses" setting, with an empty string as the default when it is
            // missing.
            string scedulerLicenseJson = dataLicenses.GetSetting("datalicenses", "");
            if (scedulerLicenseJson != null)
            {
                Models.ScheduFlowLicense obj = Newtonsoft.Json.JsonConvert.DeserializeObject<Models.ScheduFlowLicense>(scedulerLicenseJson);
                // A null result sets the limit to 0. A parsed object whose Calendars has no value
                // leaves LicenseRecordCountLimit as it was.
                if (obj != null)
                {
                    if (obj.Calendars.HasValue)
                    {
                        // For example, a setting of {"Calendars": 10} sets the limit to 10.
                        LicenseRecordCountLimit = obj.Calendars.Value;
                    }
                }
                else
                {
                    LicenseRecordCountLimit = 0;
                }
            }
        }

        private void RedirectToPricingPage()
        {
            // Asks whether to upgrade. Only a Yes answer opens the pricing page, through the
            // system's default handler for the link.
            DialogResult dialogResult = MessageBox.Show("You have exceeded the plan limit. Do you want to upgrade your plan?", "Limit Exceeded", MessageBoxButtons.YesNo);
            if (dialogResult == DialogResult.Yes)
            {
                Process.Start("https://www.vendor.example/plan_subscription");
            }
        }

        /// <summary>
        /// Builds the form around the record whose id is given, instead of starting a new record.
        /// </summary>
        public frmResources(int ResourceID) : 
                base(Globals.Gl.GetConfiguration(), ResourceID) {
            this.InitializeComponent();
            this.InitializeValidation();

        }
        
        // Methods
        
        #region Methods
        
        private void InitializeValidation() {
            // Prepares the table adapter's global settings before anything can call Fill on it.
            this.resourceTableAdapter.InitializeGlobals();
            Valrovio.Domain.Collections.FieldCollection newFieldCollection = new Valrovio.Domain.Collections.FieldCollection();

            // The sixth argument is true only for resource_id and the two timestamp fields. The
            // designer marks the id row read-only, and places the timestamps under the "Record
            // Status - Read Only" category.
            newFieldCollection.Add("resource_id", new Valrovio.Domain.Models.Field("", "", "ID", null, "", true, null));
            // The pattern .+ needs at least one character, so an empty display name fails with the
            // message given here. No other field has a pattern.
            newFieldCollection.Add("resource_name", new Valrovio.Domain.Models.Field(@".+", @"Display Name cannot be empty", "Display Name", "", @"Display name is used throughout the application to represent the resource (e.g. John Doe, truck1, examroom2...)", false, null));
            newFieldCollection.Add("resource_firstname", new Valrovio.Domain.Models.Field("", "", "First Name", null, @"First Name of the calendar (if the calendar is a person).", false, null));
            newFieldCollection.Add("resource_lastname", new Valrovio.Domain.Models.Field("", "", "Last Name", null, @"Last Name of the calendar (if the calendar is a person).", false, null));
            newFieldCollection.Add("resource_address", new Valrovio.Domain.Models.Field("", "", "Address", null, @"Address of the calendar.", false, null));
            newFieldCollection.Add("resource_address2", new Valrovio.Domain.Models.Field("", "", "Address 2", null, @"Address 2 of the calendar.", false, null));
            newFieldCollection.Add("resource_city", new Valrovio.Domain.Models.Field("", "", "City", null, @"City in which the calendar resides.", false, null));
            newFieldCollection.Add("resource_state", new Valrovio.Domain.Models.Field("", "", "State", null, @"State in which the calendar resides.", false, null));
            newFieldCollection.Add("resource_zip", new Valrovio.Domain.Models.Field("", "", "Zip Code", null, @"calendar's zip/postal code.", false, null));
            newFieldCollection.Add("resource_homephone", new Valrovio.Domain.Models.Field("", "", "Home Phone", null, @"Home Phone of the calendar.", false, null));
            newFieldCollection.Add("resource_workphone", new Valrovio.Domain.Models.Field("", "", "Work Phone", null, @"Work Phone of the calendar.", false, null));
            newFieldCollection.Add("resource_mobilephone", new Valrovio.Domain.Models.Field("", "", "Mobile Phone", null, @"Mobile Phone of the calendar.", false, null));
            newFieldCollection.Add("resource_datehired", new Valrovio.Domain.Models.Field("", "", "Date Hired", null, @"Date on which the calendar was hired.", false, null));
            newFieldCollection.Add("resource_notes", new Valrovio.Domain.Models.Field("", "", "Notes", null, @"Notes about the calendar.", false, null));
            // Unlike the other fields, this one passes false instead of null in the fourth
            // argument. Rows with this flag set are left out of GetTableRecordCount.
            newFieldCollection.Add("resource_inactive", new Valrovio.Domain.Models.Field("", "", "Inactive", false, @"Indicates whether or not the calendar is hidden.  If checked, calendar's data will not be shown in reports and other filters.", false, null));
            newFieldCollection.Add("resource_dateterminated", new Valrovio.Domain.Models.Field("", "", "Date Terminated", null, @"Date on which the calendar was terminated.", false, null));
            newFieldCollection.Add("resource_socialsecurity", new Valrovio.Domain.Models.Field("", "", "Social Security", null, @"Social Security number of the calendar.", false, null));
            newFieldCollection.Add("resource_email", new Valrovio.Domain.Models.Field("", "", "Email", null, @"Email address of the calendar.", false, null));
            // The "g" argument is the .NET general short date/time format string; it is used only
            // on the created and modified timestamps.
            newFieldCollection.Add("resource_created_tm", new Valrovio.Domain.Models.Field("", "", "Created On", null, @"Date and time the calendar record was created.", true, "g"));
            newFieldCollection.Add("resource_modified_tm", new Valrovio.Domain.Models.Field("", "", "Last Modified", null, @"Date and time the calendar record was last modified.", true, "g"));
            newFieldCollection.Add("resource_custom1", new Valrovio.Domain.Models.Field("", "", "Custom 1", null, @"Custom field describing the calendar.", false, null));
            newFieldCollection.Add("resource_custom2", new Valrovio.Domain.Models.Field("", "", "Custom 2", null, @"Custom field describing the calendar.", false, null));
            newFieldCollection.Add("resource_custom3", new Valrovio.Domain.Models.Field("", "", "Custom 3", null, @"Custom field describing the calendar.", false, null));
            
            // Both settings are in place before InitializeForm is called at the end of this
            // method.
            Fields = newFieldCollection;
            IsLicenseRestricted = true;


            this.InitializeForm();
        }
        
        protected override void RefreshDataCore(bool forceRefresh) {
            try {
                // The adapter's ClearBeforeFill is true, so each call replaces the resource
                // table's contents rather than appending rows. The forceRefresh flag does not
                // change this path.
                this.resourceTableAdapter.Fill(this.schedulerDataSetUnfiltered.resource);
            }
            catch (Exception) {
                // Any failure in Fill is reported as a FailedConnectionException, and the original
                // exception is not passed on.
                throw new Valrovio.VisualFramework.Components.FailedConnectionException();
            }
        }
        
        private void frmResources_DeletingRecord(object sender, System.ComponentModel.CancelEventArgs e) {
            // The default button is No (Button2), so pressing Enter keeps the record.
            if (DevExpress.XtraEditors.XtraMessageBox.Show(this, "You are deleting a calendar which will result in the deletion of any existing appointments associated with the calendar.\n\nAre you sure you want to remove all associated appointments?",
            "Delete Appointments", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Exclamation,
            System.Windows.Forms.MessageBoxDefaultButton.Button2) == DialogResult.No) {
                // Setting Cancel stops the delete that the base form's DeletingRecord event was
                // about to carry out.
                e.Cancel = true;
            }
        }
        #endregion
    }
}

#pragma warning restore 1591
