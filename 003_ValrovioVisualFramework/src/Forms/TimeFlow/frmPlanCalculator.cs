/*
 * A Windows Forms dialog that prices a subscription by asking an accounts web service. Changing
 * the computer count list, the employee spin or the payment-period radio group stores the new
 * value in a field and calls RefreshPlan. RefreshPlan sends every stored count and the period to
 * the service and writes the returned text into three labels. The service URL comes from
 * configuration when the form loads, and a product name can be looked up from the database by id.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Web.UI.WebControls;
using System.Windows.Forms;
using DevExpress.XtraEditors;

using Valrovio.Framework.Configuration;
using Valrovio.Framework.Database;

namespace Valrovio.VisualFramework.Forms.TimeFlow
{
	/// <summary>
	/// Calculates the subscription price for a plan.
	/// </summary>
	public class frmPlanCalculator : DevExpress.XtraEditors.XtraForm
	{
		#region Global Variables
		protected string connectionString;
		private int totalEmployees;
		/// <summary>
		/// This is a position in the computer list, not a count; totalComputers holds the count
		/// read from that entry.
		/// </summary>
		private int totalComputersLicensePlanSelectedIndex;
		private int totalComputers;
		/// <summary>
		/// Stays 1 unless the four-count constructor supplies another value, and is sent unchanged
		/// on every price request.
		/// </summary>
		private int totalCalendars = 1;
		/// <summary>
		/// Stays 0 until a radio item is picked, after which it is 2, 6 or 12 months.
		/// </summary>
		private int paymentPeriod;
		private IGlobalConfiguration gl;
		#endregion
		AccountsWebService.Accounts accountwebservice = new AccountsWebService.Accounts();

		
		#region Designer Code

		private System.ComponentModel.IContainer components;
		private DevExpress.XtraEditors.GroupControl groupSignupInformation;
		private DevExpress.XtraEditors.SimpleButton cmdChatNowTrial;
		private DevExpress.XtraEditors.SimpleButton cmdSignup;
		private DevExpress.XtraEditors.SpinEdit spinEditEmployees;
		private DevExpress.XtraEditors.LabelControl lblMobileDevices;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxComputerLicensePlan;
		private DevExpress.XtraEditors.LabelControl lblNumberOfComputers;
		private DevExpress.XtraEditors.LabelControl cmdFormHeader;
		protected System.Web.UI.WebControls.SqlDataSource SqlDataSourceProducts;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.RadioGroup planRadioGroup;
		#endregion

        /// <summary>
        /// The second argument is a list index, not a count. Setting the spin value and index after
        /// InitializeComponent can raise the change handlers, which copy the values into fields and
        /// call RefreshPlan; for example, index 5 selects "10", so totalComputers becomes 10.
        /// </summary>
        public frmPlanCalculator(IGlobalConfiguration globalconfiguration, int totalEmployees, int totalComputersLicensePlan)
		{
            this.totalEmployees = totalEmployees;
			this.totalComputersLicensePlanSelectedIndex = totalComputersLicensePlan;
            gl = globalconfiguration;
			connectionString = gl.ConnectionStringValue;
			InitializeComponent();
			this.spinEditEmployees.Value = totalEmployees;
			this.comboBoxComputerLicensePlan.SelectedIndex = totalComputersLicensePlan;
		}

        /// <summary>
        /// Opened from the ScheduFlow upgrade form with its counts: mobile devices go into the
        /// devices spin and the computer count is picked in the list when it is offered there.
        /// </summary>
        public frmPlanCalculator(IGlobalConfiguration globalconfiguration, int totalMobileDevices, int totalComputers, int totalCalendars)
			: this(globalconfiguration)
		{
			this.totalCalendars = totalCalendars;
			this.totalComputers = totalComputers;
			this.spinEditEmployees.Value = totalMobileDevices;
			// IndexOf compares against the list's strings, so a count that is not listed, such as
			// 7, gives -1 and leaves nothing selected.
			this.comboBoxComputerLicensePlan.SelectedIndex = this.comboBoxComputerLicensePlan.Properties.Items.IndexOf(totalComputers.ToString());
		}

        public frmPlanCalculator(IGlobalConfiguration globalconfiguration)
		{
            gl = globalconfiguration;
			connectionString = gl.ConnectionStringValue;
			InitializeComponent();
		}

		protected void frmPlanCalculator_Load(object sender, EventArgs e)
		{
            // Price requests go to the URL stored under this configuration key.
            accountwebservice.Url = gl["HOSTED.ACCOUNTURL"];
		}
       
		/// <summary>
		/// Sends a single ping and treats any exception, such as a missing network or failed name
		/// lookup, as no connection instead of letting it escape.
		/// </summary>
		bool IsInternetAvailable()
		{
			try
			{
				using (var myPing = new System.Net.NetworkInformation.Ping())
				{
					var reply = myPing.Send("www.google.com");
					return reply.Status == System.Net.NetworkInformation.IPStatus.Success;
				}
			}
			catch
			{
				return false;
			}
		}
		

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
			this.groupSignupInformation = new DevExpress.XtraEditors.GroupControl();
			this.planRadioGroup = new DevExpress.XtraEditors.RadioGroup();
			this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.cmdChatNowTrial = new DevExpress.XtraEditors.SimpleButton();
			this.cmdSignup = new DevExpress.XtraEditors.SimpleButton();
			this.spinEditEmployees = new DevExpress.XtraEditors.SpinEdit();
			this.lblMobileDevices = new DevExpress.XtraEditors.LabelControl();
			this.comboBoxComputerLicensePlan = new DevExpress.XtraEditors.ComboBoxEdit();
			this.lblNumberOfComputers = new DevExpress.XtraEditors.LabelControl();
			this.cmdFormHeader = new DevExpress.XtraEditors.LabelControl();
			((System.ComponentModel.ISupportInitialize)(this.groupSignupInformation)).BeginInit();
			this.groupSignupInformation.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.planRadioGroup.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditEmployees.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxComputerLicensePlan.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// groupSignupInformation
			// 
			this.groupSignupInformation.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.groupSignupInformation.Appearance.Options.UseFont = true;
			this.groupSignupInformation.Controls.Add(this.planRadioGroup);
			this.groupSignupInformation.Controls.Add(this.labelControl6);
			this.groupSignupInformation.Controls.Add(this.labelControl8);
			this.groupSignupInformation.Controls.Add(this.labelControl9);
			this.groupSignupInformation.Controls.Add(this.labelControl5);
			this.groupSignupInformation.Controls.Add(this.labelControl2);
			this.groupSignupInformation.Controls.Add(this.labelControl1);
			this.groupSignupInformation.Controls.Add(this.cmdChatNowTrial);
			this.groupSignupInformation.Controls.Add(this.cmdSignup);
			this.groupSignupInformation.Controls.Add(this.spinEditEmployees);
			this.groupSignupInformation.Controls.Add(this.lblMobileDevices);
			this.groupSignupInformation.Controls.Add(this.comboBoxComputerLicensePlan);
			this.groupSignupInformation.Controls.Add(this.lblNumberOfComputers);
			this.groupSignupInformation.Controls.Add(this.cmdFormHeader);
			this.groupSignupInformation.Location = new System.Drawing.Point(15, 13);
			this.groupSignupInformation.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.groupSignupInformation.Name = "groupSignupInformation";
			this.groupSignupInformation.Size = new System.Drawing.Size(492, 352);
			this.groupSignupInformation.TabIndex = 58;
			this.groupSignupInformation.Text = "Form Plan Calculator";
			// 
			// planRadioGroup
			// 
			this.planRadioGroup.Location = new System.Drawing.Point(24, 121);
			this.planRadioGroup.Name = "planRadioGroup";
			this.planRadioGroup.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.planRadioGroup.Properties.Appearance.Options.UseBackColor = true;
			this.planRadioGroup.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.planRadioGroup.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "I want to pay on a monthly basis (2 months minimum)"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "I want to pay for 6 months ahead (Save2%)"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "I want to pay for 12 months ahead (Save 5%)")});
			this.planRadioGroup.Size = new System.Drawing.Size(374, 67);
			this.planRadioGroup.TabIndex = 69;
			this.planRadioGroup.SelectedIndexChanged += new System.EventHandler(this.planRadioGroup_SelectedIndexChanged);
			// 
			// labelControl6
			// 
			this.labelControl6.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControl6.Cursor = System.Windows.Forms.Cursors.Default;
			this.labelControl6.Location = new System.Drawing.Point(156, 258);
			this.labelControl6.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.labelControl6.Name = "labelControl6";
			this.labelControl6.Size = new System.Drawing.Size(331, 16);
			this.labelControl6.TabIndex = 68;
			this.labelControl6.Text = "$0.00 for paying 0 months ahead ($0.00 monthly after)";
			// 
			// labelControl8
			// 
			this.labelControl8.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControl8.Cursor = System.Windows.Forms.Cursors.Default;
			this.labelControl8.Location = new System.Drawing.Point(155, 234);
			this.labelControl8.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.labelControl8.Name = "labelControl8";
			this.labelControl8.Size = new System.Drawing.Size(129, 16);
			this.labelControl8.TabIndex = 66;
			this.labelControl8.Text = "$00.00/month";
			// 
			// labelControl9
			// 
			this.labelControl9.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControl9.Cursor = System.Windows.Forms.Cursors.Default;
			this.labelControl9.Location = new System.Drawing.Point(121, 211);
			this.labelControl9.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.labelControl9.Name = "labelControl9";
			this.labelControl9.Size = new System.Drawing.Size(297, 16);
			this.labelControl9.TabIndex = 65;
			this.labelControl9.Text = "Up to 0 Computers and Up to 0 Resources* - SF";
			// 
			// labelControl5
			// 
			this.labelControl5.Appearance.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Bold);
			this.labelControl5.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControl5.Cursor = System.Windows.Forms.Cursors.Default;
			this.labelControl5.Location = new System.Drawing.Point(24, 257);
			this.labelControl5.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.labelControl5.Name = "labelControl5";
			this.labelControl5.Size = new System.Drawing.Size(180, 16);
			this.labelControl5.TabIndex = 64;
			this.labelControl5.Text = "Total Amount Due:";
			// 
			// labelControl2
			// 
			this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Bold);
			this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControl2.Cursor = System.Windows.Forms.Cursors.Default;
			this.labelControl2.Location = new System.Drawing.Point(24, 233);
			this.labelControl2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.labelControl2.Name = "labelControl2";
			this.labelControl2.Size = new System.Drawing.Size(129, 16);
			this.labelControl2.TabIndex = 62;
			this.labelControl2.Text = "Subscription Price:";
			// 
			// labelControl1
			// 
			this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Bold);
			this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControl1.Cursor = System.Windows.Forms.Cursors.Default;
			this.labelControl1.Location = new System.Drawing.Point(24, 211);
			this.labelControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new System.Drawing.Size(96, 16);
			this.labelControl1.TabIndex = 61;
			this.labelControl1.Text = "Desktop Plan:";
			// 
			// cmdChatNowTrial
			// 
			this.cmdChatNowTrial.Appearance.ForeColor = System.Drawing.Color.Black;
			this.cmdChatNowTrial.Appearance.Options.UseFont = true;
			this.cmdChatNowTrial.Appearance.Options.UseForeColor = true;
			this.cmdChatNowTrial.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			this.cmdChatNowTrial.Location = new System.Drawing.Point(24, 301);
			this.cmdChatNowTrial.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.cmdChatNowTrial.Name = "cmdChatNowTrial";
			this.cmdChatNowTrial.Size = new System.Drawing.Size(196, 31);
			this.cmdChatNowTrial.TabIndex = 8;
			this.cmdChatNowTrial.Text = "Chat Now";
			// 
			// cmdSignup
			// 
			this.cmdSignup.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmdSignup.Appearance.ForeColor = System.Drawing.Color.Black;
			this.cmdSignup.Appearance.Options.UseFont = true;
			this.cmdSignup.Appearance.Options.UseForeColor = true;
			this.cmdSignup.Location = new System.Drawing.Point(270, 301);
			this.cmdSignup.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.cmdSignup.Name = "cmdSignup";
			this.cmdSignup.Size = new System.Drawing.Size(192, 31);
			this.cmdSignup.TabIndex = 9;
			this.cmdSignup.Text = "Upgrade";
			this.cmdSignup.Click += new System.EventHandler(this.cmdSignup_Click);
			// 
			// spinEditEmployees
			// 
			this.spinEditEmployees.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.spinEditEmployees.Location = new System.Drawing.Point(367, 73);
			this.spinEditEmployees.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.spinEditEmployees.Name = "spinEditEmployees";
			this.spinEditEmployees.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.spinEditEmployees.Properties.IsFloatValue = false;
			this.spinEditEmployees.Properties.Mask.EditMask = "N00";
			this.spinEditEmployees.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
			this.spinEditEmployees.Size = new System.Drawing.Size(52, 22);
			toolTipTitleItem1.Text = "Number of mobile devices you will be using to access data from.";
			superToolTip1.Items.Add(toolTipTitleItem1);
			this.spinEditEmployees.SuperTip = superToolTip1;
			this.spinEditEmployees.TabIndex = 7;
			this.spinEditEmployees.EditValueChanged += new System.EventHandler(this.spinEditEmployees_EditValueChanged);
			// 
			// lblMobileDevices
			// 
			this.lblMobileDevices.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.lblMobileDevices.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblMobileDevices.Location = new System.Drawing.Point(246, 76);
			this.lblMobileDevices.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.lblMobileDevices.Name = "lblMobileDevices";
			this.lblMobileDevices.Size = new System.Drawing.Size(136, 16);
			this.lblMobileDevices.TabIndex = 58;
			this.lblMobileDevices.Text = "Total Employees:";
			// 
			// comboBoxComputerLicensePlan
			// 
			this.comboBoxComputerLicensePlan.EditValue = 1;
			this.comboBoxComputerLicensePlan.Location = new System.Drawing.Point(157, 73);
			this.comboBoxComputerLicensePlan.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.comboBoxComputerLicensePlan.Name = "comboBoxComputerLicensePlan";
			this.comboBoxComputerLicensePlan.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxComputerLicensePlan.Properties.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "10",
            "15",
            "20",
            "25",
            "50",
            "70"});
			this.comboBoxComputerLicensePlan.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboBoxComputerLicensePlan.Size = new System.Drawing.Size(47, 22);
			toolTipTitleItem2.Text = "Number of computers you will be using to access data from.";
			superToolTip2.Items.Add(toolTipTitleItem2);
			this.comboBoxComputerLicensePlan.SuperTip = superToolTip2;
			this.comboBoxComputerLicensePlan.TabIndex = 6;
			this.comboBoxComputerLicensePlan.SelectedIndexChanged += new System.EventHandler(this.comboBoxComputerLicensePlan_SelectedIndexChanged);
			// 
			// lblNumberOfComputers
			// 
			this.lblNumberOfComputers.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.lblNumberOfComputers.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblNumberOfComputers.Location = new System.Drawing.Point(24, 76);
			this.lblNumberOfComputers.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.lblNumberOfComputers.Name = "lblNumberOfComputers";
			this.lblNumberOfComputers.Size = new System.Drawing.Size(129, 16);
			this.lblNumberOfComputers.TabIndex = 56;
			this.lblNumberOfComputers.Text = "Total Computers:";
			// 
			// cmdFormHeader
			// 
			this.cmdFormHeader.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.cmdFormHeader.Appearance.ForeColor = System.Drawing.Color.Black;
			this.cmdFormHeader.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.cmdFormHeader.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdFormHeader.Location = new System.Drawing.Point(21, 38);
			this.cmdFormHeader.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.cmdFormHeader.Name = "cmdFormHeader";
			this.cmdFormHeader.Size = new System.Drawing.Size(442, 17);
			this.cmdFormHeader.TabIndex = 49;
			this.cmdFormHeader.Text = "Calculate Plan";
			// 
			// frmPlanCalculator
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(522, 376);
			this.Controls.Add(this.groupSignupInformation);
			this.Name = "frmPlanCalculator";
			this.Text = "frmPlanCalculator";
			this.Load += new System.EventHandler(this.frmPlanCalculator_Load);
			((System.ComponentModel.ISupportInitialize)(this.groupSignupInformation)).EndInit();
			this.groupSignupInformation.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.planRadioGroup.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditEmployees.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxComputerLicensePlan.Properties)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

		private void hyperLinkPricing_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
		{

		}
		private void cmdSignup_Click(object sender, EventArgs e)
		{
			
		}

		 /// <summary>
		 /// The query is parameterised on the id. An id that matches no row leaves the table empty,
		 /// so Rows[0] throws.
		 /// </summary>
		 public String GetProductPlanFromProductId (String id)
		{
			
			SqlParameter accountIdParam = new SqlParameter("@ProductId",id);
			DataTable dtProductDetails = DatabaseLookup.DLookupDataTableWithParameters("product_productname", "product", "product_product_id = @ProductId", connectionString, accountIdParam);
			return (string)dtProductDetails.Rows[0]["product_productname"];
		}
        #region Other

        private void planRadioGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            int value = planRadioGroup.SelectedIndex;
            // A SelectedIndex of -1 also reaches the final branch and yields 12.
            if (value == 0)
            {
                paymentPeriod = 2; 
            }
            else if (value == 1)
            {
                paymentPeriod = 6;
            }
            else 
            {
                paymentPeriod = 12;
            }
            RefreshPlan();
        }
        #endregion

        private void spinEditEmployees_EditValueChanged(object sender, EventArgs e)
        {
            // The spin accepts only whole numbers from 0 to 100, so the decimal value fits in the
            // int cast.
            this.totalEmployees = (int)spinEditEmployees.Value;
            RefreshPlan();
        }

        private void comboBoxComputerLicensePlan_SelectedIndexChanged(object sender, EventArgs e)
        {
            totalComputersLicensePlanSelectedIndex = this.comboBoxComputerLicensePlan.SelectedIndex;
            // The list entries are strings, so index 9 gives "50" and the count 50.
            totalComputers = Convert.ToInt32(this.comboBoxComputerLicensePlan.SelectedItem);
            RefreshPlan();
        }
        /// <summary>
        /// Each call makes a synchronous request on the UI thread with a fixed product id. When
        /// lblTotalAmount comes back null, all three labels keep their previous text.
        /// </summary>
        private void RefreshPlan()
        { 
          string productId = "{D059BB51-CF25-477B-A18A-E0FC94A18483}";
              AccountsWebService.CalculateProductPrices pricingresults = null;
            pricingresults = accountwebservice.GetCalculateProductPrices(productId, totalComputers, totalEmployees, totalCalendars, paymentPeriod);
            if (pricingresults.lblTotalAmount != null)
            {
                this.labelControl6.Text = pricingresults.lblTotalAmount;
                this.labelControl9.Text = pricingresults.lblPlanDescription;
                this.labelControl8.Text = pricingresults.lblPrice;
            }
        }
    }
}
