/*
 * A dialog for changing an account's plan, showing the current plan and letting the user pick a
 * computer-license tier and an employee count. On load it reads the current plan text, computer
 * licenses and calendars from the accounts web service. It then limits the tier list to values at
 * or above the current count and sets that count as the spinner's minimum. The selection handlers
 * copy the chosen values into fields and switch the upgrade button on or off. The calculate button
 * prices the stored values, and the upgrade button resolves a product id and submits the upgrade.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Valrovio.Framework.Configuration;

namespace Valrovio.VisualFramework.Forms.TimeFlow
{
    public class frmUpgradeMyFreeTrialPlan : DevExpress.XtraEditors.XtraForm
    {
        protected string connectionString;
        private Valrovio.Framework.Configuration.IGlobalConfiguration gl;
        /// <summary>
        /// One service proxy is shared by every handler; its calls return results directly, so each
        /// one blocks the UI thread until it answers.
        /// </summary>
        private Valrovio.VisualFramework.AccountsWebService.Accounts accountwebservice = new Valrovio.VisualFramework.AccountsWebService.Accounts();
        /// <summary>
        /// Stays 1 until a tier is selected; both pricing and upgrade read it.
        /// </summary>
        private int totalComputers = 1;
        private int totalComputersLicensePlanSelectedIndex;
        /// <summary>
        /// Nothing shown changes this, so pricing and upgrade always use 1.
        /// </summary>
        private int monthsToPay = 1;
        /// <summary>
        /// Baseline from the service, used to decide whether a newly chosen tier is an increase.
        /// </summary>
        private int currentComputers;
        private int employees;
        private int numberOfEmployees = 1;
        /// <summary>
        /// Parsed into a Guid for the product lookup, but passed as the raw string to the price
        /// calculation.
        /// </summary>
        string timeFlowCategoryId = "{D059BB51-CF25-477B-A18A-E0FC94A18483}";

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.GroupControl groupSignupInformation;
        private DevExpress.XtraEditors.SimpleButton cmdUpgrade;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxComputerLicensePlan;
        private DevExpress.XtraEditors.LabelControl lblNumberOfComputers;
        protected System.Web.UI.WebControls.SqlDataSource SqlDataSourceProducts;
        private DevExpress.XtraEditors.LabelControl cmdFormHeader;
        private DevExpress.XtraEditors.HyperLinkEdit hyperLinkPricing;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SpinEdit spinEditEmployees;
        private DevExpress.XtraEditors.LabelControl productDetail;
        private DevExpress.XtraEditors.LabelControl currentPlanDetail_lbl;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.SimpleButton calculatePlan_btn;

        public frmUpgradeMyFreeTrialPlan(Valrovio.Framework.Configuration.IGlobalConfiguration globalconfiguration)
        {
            gl = globalconfiguration;
            this.connectionString = gl.ConnectionStringValue;
            InitializeComponent();
            this.Load += frmUpgradeMyFreeTrialPlan_Load;
        }

        private async void frmUpgradeMyFreeTrialPlan_Load(object sender, EventArgs e)
        {
            string plan = accountwebservice.GetCurrentPlanDescription(gl.AccountName);
            this.currentComputers = accountwebservice.GetCurrentComputerLicenses(gl.AccountName);
            this.employees = accountwebservice.GetCurrentCalendars(gl.AccountName);
            // Keeps tiers not below the current count, e.g. 4 current gives 4, 5, 10 through 70; a
            // count above 70 leaves the list empty.
            List<int> plans = new List<int>() { 2, 3, 4, 5, 10, 15, 20, 25, 50, 70 }.Where(item => item >= currentComputers).ToList();
            comboBoxComputerLicensePlan.Properties.Items.Clear();
            // Replaces the designer's string items with ints; the selection handler converts
            // either form with Convert.ToInt32.
            comboBoxComputerLicensePlan.Properties.Items.AddRange(plans);
            comboBoxComputerLicensePlan.Text = this.currentComputers.ToString();
            comboBoxComputerLicensePlan.ShowPopup();
            // Stops the spinner from going below the employees already licensed.
            spinEditEmployees.Properties.MinValue = employees;
            currentPlanDetail_lbl.Text = plan;
        }

        bool IsInternetAvailable()
        {
            try
            {
                using (var ping = new System.Net.NetworkInformation.Ping())
                {
                    var reply = ping.Send("www.google.com");
                    return reply.Status == System.Net.NetworkInformation.IPStatus.Success;
                }
            }
            catch
            {
                return false;
            }
        }

        private void cmdUpgrade_Click(object sender, EventArgs e)
        {
            // Get Product ID
            Guid timeFlowId = Guid.Parse(timeFlowCategoryId);
            // Guid.Parse below throws a FormatException if the service does not return a GUID
            // string.
            string productId = accountwebservice.GetProductIdByComputerCount(totalComputers, timeFlowId);
            // Upgrade Plan
            string accountName = this.gl.AccountName;
            string password = this.gl.Password;
            accountwebservice.CustomerUpgradePlan(Guid.Parse(productId), accountName, password, totalComputers, 0, this.monthsToPay);
        }

        private void hyperLinkPricing_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
        {
            ComboBoxEdit currentPlanToCaculateFrom = this.comboBoxComputerLicensePlan;

            // Opens the calculator without blocking this form, seeded with the stored employee
            // count and tier index.
            frmPlanCalculator f = new frmPlanCalculator(this.gl, this.numberOfEmployees, this.totalComputersLicensePlanSelectedIndex);
            f.Show();
        }

        private void comboBoxComputerLicensePlan_SelectedIndexChanged(object sender, EventArgs e)
        {
            totalComputersLicensePlanSelectedIndex = comboBoxComputerLicensePlan.SelectedIndex;
            // Convert.ToInt32 turns a null SelectedItem into 0, which leaves the button disabled.
            totalComputers = Convert.ToInt32(comboBoxComputerLicensePlan.SelectedItem);
            // Only a strict increase enables the button, e.g. current 5: choosing 5 disables it,
            // 10 enables it. The employee spinner also sets this button, so whichever control
            // changed last decides.
            if (totalComputers > currentComputers)
            {
                cmdUpgrade.Enabled = true;
            }
            else
            {
                cmdUpgrade.Enabled = false;
            }
        }

        private void groupSignupInformation_Paint(object sender, PaintEventArgs e)
        {

        }

        private void spinEditEmployees_EditValueChanged(object sender, EventArgs e)
        {
            // IsFloatValue is false, so the decimal holds a whole number and the cast loses
            // nothing.
            numberOfEmployees = (int)spinEditEmployees.Value;
            if (numberOfEmployees > employees)
            {
                cmdUpgrade.Enabled = true;
            }
            else
            {
                cmdUpgrade.Enabled = false;
            }
        }

        private void RefreshPlan()
        {
            // Prices the stored tier, employee count and months; the label is updated only when a
            // total amount comes back.
            var priceProducts = accountwebservice.GetCalculateProductPrices(timeFlowCategoryId, totalComputers, 0, numberOfEmployees, monthsToPay);
            if (priceProducts.lblTotalAmount != null)
            {
                productDetail.Text = priceProducts.lblPlanDescription;
            }
        }

        private void labelControl2_Click(object sender, EventArgs e)
        {

        }

        private void calculatePlan_btn_Click(object sender, EventArgs e)
        {
            RefreshPlan();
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
        /// Designer layout; the combo items set here are replaced on load, and the employee spinner
        /// tops out at 350.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            this.groupSignupInformation = new DevExpress.XtraEditors.GroupControl();
            this.hyperLinkPricing = new DevExpress.XtraEditors.HyperLinkEdit();
            this.cmdUpgrade = new DevExpress.XtraEditors.SimpleButton();
            this.comboBoxComputerLicensePlan = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblNumberOfComputers = new DevExpress.XtraEditors.LabelControl();
            this.cmdFormHeader = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.spinEditEmployees = new DevExpress.XtraEditors.SpinEdit();
            this.productDetail = new DevExpress.XtraEditors.LabelControl();
            this.currentPlanDetail_lbl = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.calculatePlan_btn = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupSignupInformation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hyperLinkPricing.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxComputerLicensePlan.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditEmployees.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupSignupInformation
            // 
            this.groupSignupInformation.Appearance.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.groupSignupInformation.Appearance.Options.UseFont = true;
            this.groupSignupInformation.Location = new System.Drawing.Point(703, 112);
            this.groupSignupInformation.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupSignupInformation.Name = "groupSignupInformation";
            this.groupSignupInformation.Size = new System.Drawing.Size(45, 178);
            this.groupSignupInformation.TabIndex = 58;
            this.groupSignupInformation.Text = "Upgrade licenses for my free trial plan";
            this.groupSignupInformation.Paint += new System.Windows.Forms.PaintEventHandler(this.groupSignupInformation_Paint);
            // 
            // hyperLinkPricing
            // 
            this.hyperLinkPricing.EditValue = "";
            this.hyperLinkPricing.Location = new System.Drawing.Point(25, 50);
            this.hyperLinkPricing.Name = "hyperLinkPricing";
            this.hyperLinkPricing.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.hyperLinkPricing.Properties.Appearance.Options.UseBackColor = true;
            this.hyperLinkPricing.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hyperLinkPricing.Properties.Caption = "Plan Calculator";
            this.hyperLinkPricing.Size = new System.Drawing.Size(166, 20);
            this.hyperLinkPricing.TabIndex = 59;
            this.hyperLinkPricing.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hyperLinkPricing_OpenLink);
            // 
            // cmdUpgrade
            // 
            this.cmdUpgrade.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdUpgrade.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdUpgrade.Appearance.Options.UseFont = true;
            this.cmdUpgrade.Appearance.Options.UseForeColor = true;
            this.cmdUpgrade.Location = new System.Drawing.Point(270, 171);
            this.cmdUpgrade.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmdUpgrade.Name = "cmdUpgrade";
            this.cmdUpgrade.Size = new System.Drawing.Size(192, 31);
            this.cmdUpgrade.TabIndex = 9;
            this.cmdUpgrade.Text = "Upgrade Now";
            this.cmdUpgrade.Click += new System.EventHandler(this.cmdUpgrade_Click);
            // 
            // comboBoxComputerLicensePlan
            // 
            this.comboBoxComputerLicensePlan.EditValue = 1;
            this.comboBoxComputerLicensePlan.Location = new System.Drawing.Point(151, 21);
            this.comboBoxComputerLicensePlan.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboBoxComputerLicensePlan.Name = "comboBoxComputerLicensePlan";
            this.comboBoxComputerLicensePlan.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxComputerLicensePlan.Properties.Items.AddRange(new object[] {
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
            this.comboBoxComputerLicensePlan.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxComputerLicensePlan.Size = new System.Drawing.Size(54, 22);
            toolTipTitleItem1.Text = "Number of computers you will be using to access data from.";
            superToolTip1.Items.Add(toolTipTitleItem1);
            this.comboBoxComputerLicensePlan.SuperTip = superToolTip1;
            this.comboBoxComputerLicensePlan.TabIndex = 6;
            this.comboBoxComputerLicensePlan.SelectedIndexChanged += new System.EventHandler(this.comboBoxComputerLicensePlan_SelectedIndexChanged);
            // 
            // lblNumberOfComputers
            // 
            this.lblNumberOfComputers.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblNumberOfComputers.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblNumberOfComputers.Location = new System.Drawing.Point(25, 24);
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
            this.cmdFormHeader.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.cmdFormHeader.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdFormHeader.Location = new System.Drawing.Point(27, 123);
            this.cmdFormHeader.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmdFormHeader.Name = "cmdFormHeader";
            this.cmdFormHeader.Size = new System.Drawing.Size(84, 17);
            this.cmdFormHeader.TabIndex = 49;
            this.cmdFormHeader.Text = "New Plan:";
            // 
            // labelControl1
            // 
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl1.Cursor = System.Windows.Forms.Cursors.Default;
            this.labelControl1.Location = new System.Drawing.Point(283, 24);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(129, 16);
            this.labelControl1.TabIndex = 61;
            this.labelControl1.Text = "Total Employees:";
            // 
            // spinEditEmployees
            // 
            this.spinEditEmployees.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditEmployees.Location = new System.Drawing.Point(402, 21);
            this.spinEditEmployees.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.spinEditEmployees.Name = "spinEditEmployees";
            this.spinEditEmployees.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditEmployees.Properties.IsFloatValue = false;
            this.spinEditEmployees.Properties.Mask.EditMask = "N00";
            this.spinEditEmployees.Properties.MaxValue = new decimal(new int[] {
            350,
            0,
            0,
            0});
            this.spinEditEmployees.Size = new System.Drawing.Size(60, 22);
            toolTipTitleItem2.Text = "Number of mobile devices you will be using to access data from.";
            superToolTip2.Items.Add(toolTipTitleItem2);
            this.spinEditEmployees.SuperTip = superToolTip2;
            this.spinEditEmployees.TabIndex = 62;
            this.spinEditEmployees.EditValueChanged += new System.EventHandler(this.spinEditEmployees_EditValueChanged);
            // 
            // productDetail
            // 
            this.productDetail.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.productDetail.Appearance.ForeColor = System.Drawing.Color.Black;
            this.productDetail.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.productDetail.Cursor = System.Windows.Forms.Cursors.Default;
            this.productDetail.Location = new System.Drawing.Point(137, 123);
            this.productDetail.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.productDetail.Name = "productDetail";
            this.productDetail.Size = new System.Drawing.Size(325, 17);
            this.productDetail.TabIndex = 71;
            this.productDetail.Text = "Number of Calendars";
            // 
            // currentPlanDetail_lbl
            // 
            this.currentPlanDetail_lbl.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.currentPlanDetail_lbl.Appearance.ForeColor = System.Drawing.Color.Black;
            this.currentPlanDetail_lbl.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.currentPlanDetail_lbl.Cursor = System.Windows.Forms.Cursors.Default;
            this.currentPlanDetail_lbl.Location = new System.Drawing.Point(137, 93);
            this.currentPlanDetail_lbl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.currentPlanDetail_lbl.Name = "currentPlanDetail_lbl";
            this.currentPlanDetail_lbl.Size = new System.Drawing.Size(325, 17);
            this.currentPlanDetail_lbl.TabIndex = 73;
            this.currentPlanDetail_lbl.Text = "Number of Calendars";
            this.currentPlanDetail_lbl.Click += new System.EventHandler(this.labelControl2_Click);
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl3.Appearance.ForeColor = System.Drawing.Color.Black;
            this.labelControl3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl3.Cursor = System.Windows.Forms.Cursors.Default;
            this.labelControl3.Location = new System.Drawing.Point(27, 93);
            this.labelControl3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(104, 17);
            this.labelControl3.TabIndex = 72;
            this.labelControl3.Text = "Current Plan:";
            // 
            // calculatePlan_btn
            // 
            this.calculatePlan_btn.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.calculatePlan_btn.Appearance.ForeColor = System.Drawing.Color.Black;
            this.calculatePlan_btn.Appearance.Options.UseFont = true;
            this.calculatePlan_btn.Appearance.Options.UseForeColor = true;
            this.calculatePlan_btn.Location = new System.Drawing.Point(27, 171);
            this.calculatePlan_btn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.calculatePlan_btn.Name = "calculatePlan_btn";
            this.calculatePlan_btn.Size = new System.Drawing.Size(192, 31);
            this.calculatePlan_btn.TabIndex = 74;
            this.calculatePlan_btn.Text = "Upgrade Now";
            this.calculatePlan_btn.Click += new System.EventHandler(this.calculatePlan_btn_Click);
            // 
            // frmUpgradeMyFreeTrialPlan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(494, 226);
            this.Controls.Add(this.calculatePlan_btn);
            this.Controls.Add(this.currentPlanDetail_lbl);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.productDetail);
            this.Controls.Add(this.spinEditEmployees);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.hyperLinkPricing);
            this.Controls.Add(this.groupSignupInformation);
            this.Controls.Add(this.cmdUpgrade);
            this.Controls.Add(this.cmdFormHeader);
            this.Controls.Add(this.lblNumberOfComputers);
            this.Controls.Add(this.comboBoxComputerLicensePlan);
            this.Name = "frmUpgradeMyFreeTrialPlan";
            this.Text = "Upgrade Licenses";
            ((System.ComponentModel.ISupportInitialize)(this.groupSignupInformation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hyperLinkPricing.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxComputerLicensePlan.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditEmployees.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
