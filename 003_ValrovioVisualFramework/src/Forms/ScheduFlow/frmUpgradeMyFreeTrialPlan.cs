/*
 * Lets the account holder choose a larger plan and apply it through the accounts web service. A
 * plan is a computer-license tier from a fixed list, a number of mobile devices and a number of
 * calendars. On load the form reads the account's current licenses and calendars from the service
 * and uses them as the lower bounds of the three editors. Each editor's change handler copies its
 * value into a field and enables the upgrade and calculate buttons when a value exceeds the
 * current one. Calculate fetches a description for the chosen values, and upgrade looks up the
 * product for the computer count and applies the plan.
 */
#region Using Directives

using System ;
using System.Net.NetworkInformation ;
using System.Collections.Generic;
using System.ComponentModel ;
using System.Drawing ;
using System.Data ;
using System.Windows.Forms;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Text;

using System.Linq;

using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.Drawing;
using DevExpress.XtraScheduler.UI;
using DevExpress.XtraScheduler.Services;
using DevExpress.Utils;

using Valrovio.Framework;
using Valrovio.Framework.Configuration;

using Valrovio.VisualFramework.AccountsWebService;
using Valrovio.VisualFramework.Forms.TimeFlow;
using Valrovio.Domain;

#endregion

namespace Valrovio.VisualFramework.Forms.ScheduFlow
{
	/// <summary>
    /// Summary description for frmUpgradeMyFreeTrialPlan.
	/// </summary>
	public class frmUpgradeMyFreeTrialPlan : DevExpress.XtraEditors.XtraForm
	{
        #region Constructor

        /// <summary>
        /// The configuration must be stored here because the Load handler and the upgrade click
        /// read the service URL, account name and password from it.
        /// </summary>
        public frmUpgradeMyFreeTrialPlan(Valrovio.Framework.Configuration.IGlobalConfiguration globalconfiguration)
		{
            gl = globalconfiguration ;
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            this.Load += new EventHandler(frmUpgradeMyFreeTrialPlan_Load);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		}

		#endregion

		#region Fields

		protected string connectionString ;
		/// <summary>
		/// Its Url is assigned only in the Load handler, and the other service calls in this form
		/// rely on that assignment.
		/// </summary>
		private AccountsWebService.Accounts accountwebservice = new AccountsWebService.Accounts();
		private Valrovio.Framework.Configuration.IGlobalConfiguration gl ;

		/// <summary>
		/// Starting selections; monthsToPay is never reassigned in this form, so every price
		/// request and upgrade uses the value 1.
		/// </summary>
		private int totalComputers = 1;
		private int totalMobileLicensePlan ;
		private int totalComputersLicensePlan;
        private int numberOfMobileDevices;
		private int monthsToPay = 1 ;
        private int numberOfCalendars = 1 ;
        /// <summary>
        /// Current account figures read in Load; the change handlers compare the user's choices
        /// against them, and two of them become editor minimums.
        /// </summary>
        private int currentMobilePlan;
        private int currentComputers;
        private int calendars;
		private string accountName = "" ;
        private string scheduFlowCategoryId = "{5BFDED27-95AA-4B9E-B289-CF3B817225DD}"; 
		
		
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private DevExpress.XtraEditors.SimpleButton cmdUpgrade;
		private DevExpress.XtraEditors.SpinEdit spinEditMobileLicensePlan;
		private DevExpress.XtraEditors.LabelControl lblMobileDevices;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxComputerLicensePlan;
		private DevExpress.XtraEditors.LabelControl lblNumberOfComputers;
		protected System.Web.UI.WebControls.SqlDataSource SqlDataSourceProducts;
		private DevExpress.XtraEditors.LabelControl productDetail;
		private DevExpress.XtraEditors.HyperLinkEdit hyperLinkPricing;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraEditors.LabelControl lblPlan;
		private DevExpress.XtraEditors.SpinEdit spinEditTotalCalendar;
		private DevExpress.XtraEditors.SimpleButton calculatePlan;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private DevExpress.XtraEditors.LabelControl currentPlanDetail_lbl;
		private DevExpress.XtraEditors.LabelControl labelNewMobileDevices;
		private DevExpress.XtraEditors.LabelControl labelCurrentMobile;

		#endregion

		#region Methods

        /// <summary>
        /// Each service call runs synchronously on the UI thread, so the form waits for all four
        /// answers before filling the editors.
        /// </summary>
        private async void frmUpgradeMyFreeTrialPlan_Load(object sender, System.EventArgs e)
		{
            accountwebservice.Url = gl["HOSTED.ACCOUNTURL"];
            connectionString = gl.ConnectionStringValue ;
            accountName = gl.AccountName;


            string currentPlanDescription = accountwebservice.GetCurrentPlanDescription(accountName);
            currentMobilePlan = accountwebservice.GetCurrentMobileLicenses(accountName);
            currentComputers = accountwebservice.GetCurrentComputerLicenses(accountName);
            calendars = accountwebservice.GetCurrentCalendars(accountName);

            // Keeps only tiers at or above the current computer count so the user cannot pick
            // fewer; 4 current computers gives 4, 5, … 100, and more than 100 gives an empty list.
            var availablePlanLic = new List<int> { 2, 3, 4, 5, 6, 7, 8, 9, 10, 15, 20, 25, 50, 70, 90, 100 }.Where(item => item >= currentComputers).ToList();

            // Replaces the designer's resource-string items with these integers, which the
            // selection handler reads back with Convert.ToInt32.
            comboBoxComputerLicensePlan.Properties.Items.Clear();
            comboBoxComputerLicensePlan.Properties.Items.AddRange(availablePlanLic);

            // Records the current count as the computer figure that the plan calculator link
            // passes on until a tier is selected.
            comboBoxComputerLicensePlan.Text =currentComputers.ToString();
            totalComputersLicensePlan = currentComputers;
            comboBoxComputerLicensePlan.ShowPopup();

            // These minimums keep the spin edits from going below what the account already has.
            spinEditTotalCalendar.Properties.MinValue = calendars;
            spinEditMobileLicensePlan.Properties.MinValue = currentMobilePlan;
            currentPlanDetail_lbl.Text = currentPlanDescription;
            labelCurrentMobile.Text = "Mobile Devices: " + currentMobilePlan.ToString();

            
		}
		
		private bool IsInternetAvailable()
		{

            try
            {
                using (Ping ping = new Ping())
                {
                    PingReply reply = ping.Send("www.google.com"); //Send the ping to some site
                    return reply.Status == IPStatus.Success;
                }
            }
            catch
            {
                // Any exception from the ping is treated the same as an unsuccessful reply.
                return false;
            }
		}
		
		private void cmdUpgrade_Click(object sender, EventArgs e)
		{
            //make the update to the Account Server
            var guid = Guid.Parse(scheduFlowCategoryId);

            // The product is chosen from the computer count alone within the category; the
            // returned string must be a valid GUID, or Guid.Parse below throws FormatException.
            var productID = accountwebservice.GetProductIdByComputerCount(totalComputers, guid);
            
			string usernameEmail = accountName;
			string password = gl.Password;

            // The account name serves as the user name, paired with the password from
            // configuration.
            var result = accountwebservice.CustomerUpgradePlan(Guid.Parse(productID), usernameEmail, password, totalComputers, numberOfMobileDevices, monthsToPay);

			// On a false result nothing is shown and the form stays open.
			if ( result == true )
			{
				DialogResult dialogResult = MessageBox.Show("Your new plan has been successfully applied!","Success",MessageBoxButtons.OK,MessageBoxIcon.Information);
				
				if( dialogResult == DialogResult.OK)
				{
					this.Close();
					
				}
			}
			
		}

		private void planCalculator_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
		{
        	DevExpress.XtraEditors.ComboBoxEdit totalLicensePlane = comboBoxComputerLicensePlan;

            // Opens the calculator without blocking this form, seeded with the current mobile,
            // computer and calendar selections.
            var frmplancalculator = new frmPlanCalculator(gl, totalMobileLicensePlan, totalComputersLicensePlan, numberOfCalendars);
            frmplancalculator.Show();
		}

        private void spinEditMobileLicensePlan_EditValueChanged(object sender, EventArgs e)
        {
 
            // Both mobile fields always hold the same value; one feeds pricing and the calculator,
            // the other the upgrade call.
            this.totalMobileLicensePlan = (int) this.spinEditMobileLicensePlan.Value;
            this.numberOfMobileDevices = this.totalMobileLicensePlan;

            // Buttons turn on when this value exceeds its baseline and turn off only when none of
            // the three values does; if another value is still higher, neither branch runs and the
            // buttons keep their state.
            if (totalMobileLicensePlan > currentMobilePlan)
            {
                this.cmdUpgrade.Enabled = true;
                this.calculatePlan.Enabled = true;
            }
            else if (totalMobileLicensePlan <= currentMobilePlan && totalComputers <= currentComputers && numberOfCalendars <= calendars)
            {
                this.cmdUpgrade.Enabled = false;
                this.calculatePlan.Enabled = false;
            }


            // With no tier selected yet, choosing index 0 raises SelectedIndexChanged, which sets
            // totalComputers to the lowest allowed tier and loads its calendar count.
            if (comboBoxComputerLicensePlan.SelectedIndex == -1 && this.spinEditMobileLicensePlan.Value > 1)
            {
                comboBoxComputerLicensePlan.SelectedIndex = 0;
            }
        }

		private void comboBoxComputerLicensePlan_SelectedIndexChanged(object sender, EventArgs e)
		{
			// int.Parse throws if the combo text is not a whole number.
			this.totalComputersLicensePlan = int.Parse(this.comboBoxComputerLicensePlan.Text);

			// Convert.ToInt32 turns a null SelectedItem into 0.
			totalComputers = Convert.ToInt32(this.comboBoxComputerLicensePlan.SelectedItem);
            // When this changes the spin edit's value, its change handler updates
            // numberOfCalendars before the checks below read it; the service's count for the tier
            // replaces whatever the user had chosen.
            spinEditTotalCalendar.Value = accountwebservice.GetNumberOfCalendars(totalComputers, Guid.Parse(scheduFlowCategoryId));


            // The same enable rule as the mobile handler, driven by the computer count.
            if (totalComputers > currentComputers)
                {
                    this.cmdUpgrade.Enabled = true;
                    this.calculatePlan.Enabled = true;
                }
            else if (totalMobileLicensePlan <= currentMobilePlan && totalComputers <= currentComputers && numberOfCalendars <= calendars)
                {
                    this.cmdUpgrade.Enabled = false;
                    this.calculatePlan.Enabled = false;
                }
		}

        private void spinEditTotalCalendar_EditValueChanged(object sender, EventArgs e)
        {
            this.numberOfCalendars =  Convert.ToInt32(this.spinEditTotalCalendar.Value);

           
            // The same enable rule again, driven by the calendar count.
            if (numberOfCalendars > calendars)
                {
                    this.cmdUpgrade.Enabled = true;
                    this.calculatePlan.Enabled = true;
                }
            else if (totalMobileLicensePlan <= currentMobilePlan && totalComputers <= currentComputers && numberOfCalendars <= calendars)
                {
                    this.cmdUpgrade.Enabled = false;
                    this.calculatePlan.Enabled = false;
                }
        }


        private void groupSignupInformation_Paint(object sender, PaintEventArgs e)
        {

        }

		#endregion

        private void RefreshPlan()
        {
            // Prices the current selection using the fields kept up to date by the three change
            // handlers.
            var planInformation = accountwebservice.GetCalculateProductPrices(scheduFlowCategoryId, totalComputers, totalMobileLicensePlan, numberOfCalendars, monthsToPay);

            // If the service returns no description, both labels keep their previous text.
            if (planInformation.lblPlanDescription != null)
            {
                productDetail.Text = planInformation.lblPlanDescription;
                this.labelNewMobileDevices.Text = "Mobile Devices: "+ totalMobileLicensePlan.ToString();
            }
        }

        private void calculatePlan_Click(object sender, EventArgs e)
        {
            
            RefreshPlan();
        }



        #region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Components are disposed only on an explicit Dispose, not when called from a
			// finalizer.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmUpgradeMyFreeTrialPlan));
            this.hyperLinkPricing = new DevExpress.XtraEditors.HyperLinkEdit();
            this.cmdUpgrade = new DevExpress.XtraEditors.SimpleButton();
            this.spinEditMobileLicensePlan = new DevExpress.XtraEditors.SpinEdit();
            this.lblMobileDevices = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxComputerLicensePlan = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblNumberOfComputers = new DevExpress.XtraEditors.LabelControl();
            this.productDetail = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.lblPlan = new DevExpress.XtraEditors.LabelControl();
            this.spinEditTotalCalendar = new DevExpress.XtraEditors.SpinEdit();
            this.calculatePlan = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.currentPlanDetail_lbl = new DevExpress.XtraEditors.LabelControl();
            this.labelNewMobileDevices = new DevExpress.XtraEditors.LabelControl();
            this.labelCurrentMobile = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.hyperLinkPricing.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditMobileLicensePlan.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxComputerLicensePlan.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditTotalCalendar.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // hyperLinkPricing
            // 
            resources.ApplyResources(this.hyperLinkPricing, "hyperLinkPricing");
            this.hyperLinkPricing.Name = "hyperLinkPricing";
            this.hyperLinkPricing.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("hyperLinkPricing.Properties.Appearance.BackColor")));
            this.hyperLinkPricing.Properties.Appearance.Options.UseBackColor = true;
            this.hyperLinkPricing.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hyperLinkPricing.Properties.Caption = resources.GetString("hyperLinkPricing.Properties.Caption");
            this.hyperLinkPricing.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.planCalculator_OpenLink);
            // 
            // cmdUpgrade
            // 
            this.cmdUpgrade.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("cmdUpgrade.Appearance.Font")));
            this.cmdUpgrade.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("cmdUpgrade.Appearance.ForeColor")));
            this.cmdUpgrade.Appearance.Options.UseFont = true;
            this.cmdUpgrade.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this.cmdUpgrade, "cmdUpgrade");
            this.cmdUpgrade.Name = "cmdUpgrade";
            this.cmdUpgrade.Click += new System.EventHandler(this.cmdUpgrade_Click);
            // 
            // spinEditMobileLicensePlan
            // 
            resources.ApplyResources(this.spinEditMobileLicensePlan, "spinEditMobileLicensePlan");
            this.spinEditMobileLicensePlan.Name = "spinEditMobileLicensePlan";
            this.spinEditMobileLicensePlan.Properties.AutoHeight = ((bool)(resources.GetObject("spinEditMobileLicensePlan.Properties.AutoHeight")));
            this.spinEditMobileLicensePlan.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditMobileLicensePlan.Properties.IsFloatValue = false;
            this.spinEditMobileLicensePlan.Properties.Mask.EditMask = resources.GetString("spinEditMobileLicensePlan.Properties.Mask.EditMask");
            this.spinEditMobileLicensePlan.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("spinEditMobileLicensePlan.Properties.Mask.IgnoreMaskBlank")));
            this.spinEditMobileLicensePlan.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("spinEditMobileLicensePlan.Properties.Mask.MaskType")));
            this.spinEditMobileLicensePlan.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("spinEditMobileLicensePlan.Properties.Mask.SaveLiteral")));
            this.spinEditMobileLicensePlan.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("spinEditMobileLicensePlan.Properties.Mask.ShowPlaceHolders")));
            this.spinEditMobileLicensePlan.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.spinEditMobileLicensePlan.Properties.NullValuePrompt = resources.GetString("spinEditMobileLicensePlan.Properties.NullValuePrompt");
            this.spinEditMobileLicensePlan.EditValueChanged += new System.EventHandler(this.spinEditMobileLicensePlan_EditValueChanged);
            // 
            // lblMobileDevices
            // 
            resources.ApplyResources(this.lblMobileDevices, "lblMobileDevices");
            this.lblMobileDevices.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblMobileDevices.Name = "lblMobileDevices";
            // 
            // comboBoxComputerLicensePlan
            // 
            resources.ApplyResources(this.comboBoxComputerLicensePlan, "comboBoxComputerLicensePlan");
            this.comboBoxComputerLicensePlan.Name = "comboBoxComputerLicensePlan";
            this.comboBoxComputerLicensePlan.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxComputerLicensePlan.Properties.AutoHeight")));
            this.comboBoxComputerLicensePlan.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxComputerLicensePlan.Properties.Buttons"))))});
            this.comboBoxComputerLicensePlan.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxComputerLicensePlan.Properties.Items"),
            resources.GetString("comboBoxComputerLicensePlan.Properties.Items1"),
            resources.GetString("comboBoxComputerLicensePlan.Properties.Items2"),
            resources.GetString("comboBoxComputerLicensePlan.Properties.Items3"),
            resources.GetString("comboBoxComputerLicensePlan.Properties.Items4"),
            resources.GetString("comboBoxComputerLicensePlan.Properties.Items5"),
            resources.GetString("comboBoxComputerLicensePlan.Properties.Items6"),
            resources.GetString("comboBoxComputerLicensePlan.Properties.Items7"),
            resources.GetString("comboBoxComputerLicensePlan.Properties.Items8"),
            resources.GetString("comboBoxComputerLicensePlan.Properties.Items9"),
            resources.GetString("comboBoxComputerLicensePlan.Properties.Items10"),
            resources.GetString("comboBoxComputerLicensePlan.Properties.Items11"),
            resources.GetString("comboBoxComputerLicensePlan.Properties.Items12"),
            resources.GetString("comboBoxComputerLicensePlan.Properties.Items13"),
            resources.GetString("comboBoxComputerLicensePlan.Properties.Items14"),
            resources.GetString("comboBoxComputerLicensePlan.Properties.Items15")});
            this.comboBoxComputerLicensePlan.Properties.NullValuePrompt = resources.GetString("comboBoxComputerLicensePlan.Properties.NullValuePrompt");
            this.comboBoxComputerLicensePlan.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxComputerLicensePlan.SelectedIndexChanged += new System.EventHandler(this.comboBoxComputerLicensePlan_SelectedIndexChanged);
            // 
            // lblNumberOfComputers
            // 
            resources.ApplyResources(this.lblNumberOfComputers, "lblNumberOfComputers");
            this.lblNumberOfComputers.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblNumberOfComputers.Name = "lblNumberOfComputers";
            // 
            // productDetail
            // 
            this.productDetail.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("productDetail.Appearance.Font")));
            this.productDetail.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("productDetail.Appearance.ForeColor")));
            resources.ApplyResources(this.productDetail, "productDetail");
            this.productDetail.Cursor = System.Windows.Forms.Cursors.Default;
            this.productDetail.Name = "productDetail";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Cursor = System.Windows.Forms.Cursors.Default;
            this.labelControl1.Name = "labelControl1";
            // 
            // lblPlan
            // 
            this.lblPlan.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblPlan.Appearance.Font")));
            this.lblPlan.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lblPlan.Appearance.ForeColor")));
            resources.ApplyResources(this.lblPlan, "lblPlan");
            this.lblPlan.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblPlan.Name = "lblPlan";
            // 
            // spinEditTotalCalendar
            // 
            resources.ApplyResources(this.spinEditTotalCalendar, "spinEditTotalCalendar");
            this.spinEditTotalCalendar.Name = "spinEditTotalCalendar";
            this.spinEditTotalCalendar.Properties.AutoHeight = ((bool)(resources.GetObject("spinEditTotalCalendar.Properties.AutoHeight")));
            this.spinEditTotalCalendar.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditTotalCalendar.Properties.IsFloatValue = false;
            this.spinEditTotalCalendar.Properties.Mask.EditMask = resources.GetString("spinEditTotalCalendar.Properties.Mask.EditMask");
            this.spinEditTotalCalendar.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("spinEditTotalCalendar.Properties.Mask.IgnoreMaskBlank")));
            this.spinEditTotalCalendar.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("spinEditTotalCalendar.Properties.Mask.MaskType")));
            this.spinEditTotalCalendar.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("spinEditTotalCalendar.Properties.Mask.SaveLiteral")));
            this.spinEditTotalCalendar.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("spinEditTotalCalendar.Properties.Mask.ShowPlaceHolders")));
            this.spinEditTotalCalendar.Properties.MaxValue = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.spinEditTotalCalendar.Properties.NullValuePrompt = resources.GetString("spinEditTotalCalendar.Properties.NullValuePrompt");
            this.spinEditTotalCalendar.EditValueChanged += new System.EventHandler(this.spinEditTotalCalendar_EditValueChanged);
            // 
            // calculatePlan
            // 
            this.calculatePlan.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("calculatePlan.Appearance.Font")));
            this.calculatePlan.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("calculatePlan.Appearance.ForeColor")));
            this.calculatePlan.Appearance.Options.UseFont = true;
            this.calculatePlan.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this.calculatePlan, "calculatePlan");
            this.calculatePlan.Name = "calculatePlan";
            this.calculatePlan.Click += new System.EventHandler(this.calculatePlan_Click);
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl2.Appearance.Font")));
            this.labelControl2.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl2.Appearance.ForeColor")));
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Cursor = System.Windows.Forms.Cursors.Default;
            this.labelControl2.Name = "labelControl2";
            // 
            // currentPlanDetail_lbl
            // 
            this.currentPlanDetail_lbl.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("currentPlanDetail_lbl.Appearance.Font")));
            this.currentPlanDetail_lbl.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("currentPlanDetail_lbl.Appearance.ForeColor")));
            resources.ApplyResources(this.currentPlanDetail_lbl, "currentPlanDetail_lbl");
            this.currentPlanDetail_lbl.Cursor = System.Windows.Forms.Cursors.Default;
            this.currentPlanDetail_lbl.Name = "currentPlanDetail_lbl";
            // 
            // labelNewMobileDevices
            // 
            resources.ApplyResources(this.labelNewMobileDevices, "labelNewMobileDevices");
            this.labelNewMobileDevices.Cursor = System.Windows.Forms.Cursors.Default;
            this.labelNewMobileDevices.Name = "labelNewMobileDevices";
            // 
            // labelCurrentMobile
            // 
            resources.ApplyResources(this.labelCurrentMobile, "labelCurrentMobile");
            this.labelCurrentMobile.Cursor = System.Windows.Forms.Cursors.Default;
            this.labelCurrentMobile.Name = "labelCurrentMobile";
            // 
            // frmUpgradeMyFreeTrialPlan
            // 
            this.AllowMdiBar = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelCurrentMobile);
            this.Controls.Add(this.labelNewMobileDevices);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.currentPlanDetail_lbl);
            this.Controls.Add(this.calculatePlan);
            this.Controls.Add(this.spinEditTotalCalendar);
            this.Controls.Add(this.lblPlan);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.hyperLinkPricing);
            this.Controls.Add(this.cmdUpgrade);
            this.Controls.Add(this.productDetail);
            this.Controls.Add(this.spinEditMobileLicensePlan);
            this.Controls.Add(this.lblNumberOfComputers);
            this.Controls.Add(this.lblMobileDevices);
            this.Controls.Add(this.comboBoxComputerLicensePlan);
            this.Name = "frmUpgradeMyFreeTrialPlan";
            ((System.ComponentModel.ISupportInitialize)(this.hyperLinkPricing.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditMobileLicensePlan.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxComputerLicensePlan.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditTotalCalendar.Properties)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
