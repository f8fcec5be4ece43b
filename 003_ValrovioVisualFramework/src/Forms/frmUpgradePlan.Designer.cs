namespace Valrovio.VisualFramework.Forms
{
	partial class frmUpgradePlan
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		protected DevExpress.XtraEditors.PanelControl MainPanel;
		private DevExpress.XtraEditors.GroupControl groupSignupInformation;
        private DevExpress.XtraEditors.SimpleButton cmdChatNowTrial;
        private DevExpress.XtraEditors.HyperLinkEdit hyperLinkPricing;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.RadioGroup planRadioGroup;
        private DevExpress.XtraEditors.SimpleButton cmdSignup;
        private DevExpress.XtraEditors.SpinEdit spinEditMobileLicensePlan;
        private DevExpress.XtraEditors.LabelControl lblMobileDevices;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxComputerLicensePlan;
        private DevExpress.XtraEditors.LabelControl lblNumberOfComputers;
        private DevExpress.XtraEditors.LabelControl cmdFormHeader;

        private DevExpress.XtraEditors.LabelControl lblBillingEmail;
        private DevExpress.XtraEditors.TextEdit txtBillingPassword;
        private DevExpress.XtraEditors.LabelControl lblBillingPassword;
        private DevExpress.XtraEditors.TextEdit txtBillingEmail;
        private DevExpress.XtraEditors.Controls.ImageSlider devExpressImageSlider;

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
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            this.MainPanel = new DevExpress.XtraEditors.PanelControl();
            this.devExpressImageSlider = new DevExpress.XtraEditors.Controls.ImageSlider();
            this.groupSignupInformation = new DevExpress.XtraEditors.GroupControl();
            this.cmdChatNowTrial = new DevExpress.XtraEditors.SimpleButton();
            this.hyperLinkPricing = new DevExpress.XtraEditors.HyperLinkEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.planRadioGroup = new DevExpress.XtraEditors.RadioGroup();
            this.cmdSignup = new DevExpress.XtraEditors.SimpleButton();
            this.spinEditMobileLicensePlan = new DevExpress.XtraEditors.SpinEdit();
            this.lblMobileDevices = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxComputerLicensePlan = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblNumberOfComputers = new DevExpress.XtraEditors.LabelControl();
            this.cmdFormHeader = new DevExpress.XtraEditors.LabelControl();
            this.lblBillingEmail = new DevExpress.XtraEditors.LabelControl();
            this.txtBillingPassword = new DevExpress.XtraEditors.TextEdit();
            this.lblBillingPassword = new DevExpress.XtraEditors.LabelControl();
            this.txtBillingEmail = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.MainPanel)).BeginInit();
            this.MainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.devExpressImageSlider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupSignupInformation)).BeginInit();
            this.groupSignupInformation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hyperLinkPricing.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.planRadioGroup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditMobileLicensePlan.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxComputerLicensePlan.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBillingPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBillingEmail.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // MainPanel
            // 
            this.MainPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.MainPanel.Controls.Add(this.devExpressImageSlider);
            this.MainPanel.Controls.Add(this.groupSignupInformation);
            this.MainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainPanel.Location = new System.Drawing.Point(0, 0);
            this.MainPanel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MainPanel.Name = "MainPanel";
            this.MainPanel.Size = new System.Drawing.Size(835, 390);
            this.MainPanel.TabIndex = 2;
            // 
            // devExpressImageSlider
            // 
            this.devExpressImageSlider.Dock = System.Windows.Forms.DockStyle.Left;
            this.devExpressImageSlider.LayoutMode = DevExpress.Utils.Drawing.ImageLayoutMode.Stretch;
            this.devExpressImageSlider.Location = new System.Drawing.Point(0, 0);
            this.devExpressImageSlider.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.devExpressImageSlider.Name = "devExpressImageSlider";
            this.devExpressImageSlider.Size = new System.Drawing.Size(379, 390);
            this.devExpressImageSlider.TabIndex = 57;
            this.devExpressImageSlider.Text = "imageSlider1";
            // 
            // groupSignupInformation
            // 
            this.groupSignupInformation.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupSignupInformation.Appearance.Options.UseFont = true;
            this.groupSignupInformation.Controls.Add(this.cmdChatNowTrial);
            this.groupSignupInformation.Controls.Add(this.hyperLinkPricing);
            this.groupSignupInformation.Controls.Add(this.labelControl4);
            this.groupSignupInformation.Controls.Add(this.planRadioGroup);
            this.groupSignupInformation.Controls.Add(this.cmdSignup);
            this.groupSignupInformation.Controls.Add(this.spinEditMobileLicensePlan);
            this.groupSignupInformation.Controls.Add(this.lblMobileDevices);
            this.groupSignupInformation.Controls.Add(this.comboBoxComputerLicensePlan);
            this.groupSignupInformation.Controls.Add(this.lblNumberOfComputers);
            this.groupSignupInformation.Controls.Add(this.cmdFormHeader);
            this.groupSignupInformation.Controls.Add(this.lblBillingEmail);
            this.groupSignupInformation.Controls.Add(this.txtBillingPassword);
            this.groupSignupInformation.Controls.Add(this.lblBillingPassword);
            this.groupSignupInformation.Controls.Add(this.txtBillingEmail);
            this.groupSignupInformation.Location = new System.Drawing.Point(385, 16);
            this.groupSignupInformation.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupSignupInformation.Name = "groupSignupInformation";
            this.groupSignupInformation.Size = new System.Drawing.Size(439, 361);
            this.groupSignupInformation.TabIndex = 56;
            this.groupSignupInformation.Text = "Free Account";
            // 
            // cmdChatNowTrial
            // 
            this.cmdChatNowTrial.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdChatNowTrial.Appearance.Options.UseFont = true;
            this.cmdChatNowTrial.Appearance.Options.UseForeColor = true;
            this.cmdChatNowTrial.Image = global::Valrovio.VisualFramework.Properties.Resources.chat_icon;
            this.cmdChatNowTrial.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopLeft;
            this.cmdChatNowTrial.Location = new System.Drawing.Point(24, 240);
            this.cmdChatNowTrial.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmdChatNowTrial.Name = "cmdChatNowTrial";
            this.cmdChatNowTrial.Size = new System.Drawing.Size(196, 31);
            this.cmdChatNowTrial.TabIndex = 8;
            this.cmdChatNowTrial.Text = "Chat Now";
            // 
            // hyperLinkPricing
            // 
            this.hyperLinkPricing.EditValue = "";
            this.hyperLinkPricing.Location = new System.Drawing.Point(294, 132);
            this.hyperLinkPricing.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.hyperLinkPricing.Name = "hyperLinkPricing";
            this.hyperLinkPricing.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.hyperLinkPricing.Properties.Appearance.Options.UseBackColor = true;
            this.hyperLinkPricing.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hyperLinkPricing.Properties.Caption = "See Plans";
            this.hyperLinkPricing.Size = new System.Drawing.Size(110, 20);
            this.hyperLinkPricing.TabIndex = 5;
            // 
            // labelControl4
            // 
            this.labelControl4.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl4.Cursor = System.Windows.Forms.Cursors.Default;
            this.labelControl4.Location = new System.Drawing.Point(24, 139);
            this.labelControl4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(129, 16);
            this.labelControl4.TabIndex = 60;
            this.labelControl4.Text = "Plan";
            // 
            // planRadioGroup
            // 
            this.planRadioGroup.Location = new System.Drawing.Point(157, 128);
            this.planRadioGroup.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.planRadioGroup.Name = "planRadioGroup";
            this.planRadioGroup.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.planRadioGroup.Properties.Appearance.Options.UseBackColor = true;
            this.planRadioGroup.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.planRadioGroup.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Free 30 Day Trial")});
            this.planRadioGroup.Size = new System.Drawing.Size(261, 30);
            this.planRadioGroup.TabIndex = 4;
            // 
            // cmdSignup
            // 
            this.cmdSignup.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.cmdSignup.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdSignup.Appearance.Options.UseFont = true;
            this.cmdSignup.Appearance.Options.UseForeColor = true;
            this.cmdSignup.Location = new System.Drawing.Point(227, 240);
            this.cmdSignup.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmdSignup.Name = "cmdSignup";
            this.cmdSignup.Size = new System.Drawing.Size(192, 31);
            this.cmdSignup.TabIndex = 9;
            this.cmdSignup.Text = "Upgrade";
            // 
            // spinEditMobileLicensePlan
            // 
            this.spinEditMobileLicensePlan.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditMobileLicensePlan.Enabled = false;
            this.spinEditMobileLicensePlan.Location = new System.Drawing.Point(367, 206);
            this.spinEditMobileLicensePlan.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.spinEditMobileLicensePlan.Name = "spinEditMobileLicensePlan";
            this.spinEditMobileLicensePlan.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditMobileLicensePlan.Properties.IsFloatValue = false;
            this.spinEditMobileLicensePlan.Properties.Mask.EditMask = "N00";
            this.spinEditMobileLicensePlan.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.spinEditMobileLicensePlan.Size = new System.Drawing.Size(52, 22);
            toolTipTitleItem1.Text = "Number of mobile devices you will be using to access data from.";
            superToolTip1.Items.Add(toolTipTitleItem1);
            this.spinEditMobileLicensePlan.SuperTip = superToolTip1;
            this.spinEditMobileLicensePlan.TabIndex = 7;
            // 
            // lblMobileDevices
            // 
            this.lblMobileDevices.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblMobileDevices.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblMobileDevices.Location = new System.Drawing.Point(246, 209);
            this.lblMobileDevices.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblMobileDevices.Name = "lblMobileDevices";
            this.lblMobileDevices.Size = new System.Drawing.Size(136, 16);
            this.lblMobileDevices.TabIndex = 58;
            this.lblMobileDevices.Text = "Mobile Devices:";
            // 
            // comboBoxComputerLicensePlan
            // 
            this.comboBoxComputerLicensePlan.EditValue = 1;
            this.comboBoxComputerLicensePlan.Enabled = false;
            this.comboBoxComputerLicensePlan.Location = new System.Drawing.Point(157, 206);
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
            // 
            // lblNumberOfComputers
            // 
            this.lblNumberOfComputers.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblNumberOfComputers.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblNumberOfComputers.Location = new System.Drawing.Point(24, 209);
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
            this.cmdFormHeader.Location = new System.Drawing.Point(21, 38);
            this.cmdFormHeader.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmdFormHeader.Name = "cmdFormHeader";
            this.cmdFormHeader.Size = new System.Drawing.Size(442, 17);
            this.cmdFormHeader.TabIndex = 49;
            this.cmdFormHeader.Text = "Upgrade To Premium Trial";
            // 
            // lblBillingEmail
            // 
            this.lblBillingEmail.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblBillingEmail.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblBillingEmail.Location = new System.Drawing.Point(24, 71);
            this.lblBillingEmail.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblBillingEmail.Name = "lblBillingEmail";
            this.lblBillingEmail.Size = new System.Drawing.Size(125, 16);
            this.lblBillingEmail.TabIndex = 39;
            this.lblBillingEmail.Text = "Email:";
            // 
            // txtBillingPassword
            // 
            this.txtBillingPassword.Enabled = false;
            this.txtBillingPassword.Location = new System.Drawing.Point(157, 98);
            this.txtBillingPassword.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtBillingPassword.Name = "txtBillingPassword";
            this.txtBillingPassword.Properties.PasswordChar = '*';
            this.txtBillingPassword.Size = new System.Drawing.Size(262, 22);
            this.txtBillingPassword.TabIndex = 1;
            // 
            // lblBillingPassword
            // 
            this.lblBillingPassword.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblBillingPassword.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblBillingPassword.Location = new System.Drawing.Point(24, 105);
            this.lblBillingPassword.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblBillingPassword.Name = "lblBillingPassword";
            this.lblBillingPassword.Size = new System.Drawing.Size(129, 16);
            this.lblBillingPassword.TabIndex = 40;
            this.lblBillingPassword.Text = "Password:";
            // 
            // txtBillingEmail
            // 
            this.txtBillingEmail.Enabled = false;
            this.txtBillingEmail.Location = new System.Drawing.Point(157, 66);
            this.txtBillingEmail.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtBillingEmail.Name = "txtBillingEmail";
            this.txtBillingEmail.Properties.Mask.EditMask = "([-+.]|\\w)*@\\w+([-.]\\w+)*\\.\\w+([-.]\\w+)*";
            this.txtBillingEmail.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtBillingEmail.Properties.Mask.ShowPlaceHolders = false;
            this.txtBillingEmail.Size = new System.Drawing.Size(262, 22);
            this.txtBillingEmail.TabIndex = 0;
            // 
            // frmUpgradePlan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(835, 390);
            this.Controls.Add(this.MainPanel);
            this.HelpButton = true;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "frmUpgradePlan";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.frmData_HelpButtonClicked);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmData_FormClosing);
            this.Load += new System.EventHandler(this.frmData_Load);
            this.Shown += new System.EventHandler(this.frmData_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.MainPanel)).EndInit();
            this.MainPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.devExpressImageSlider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupSignupInformation)).EndInit();
            this.groupSignupInformation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.hyperLinkPricing.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.planRadioGroup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditMobileLicensePlan.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxComputerLicensePlan.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBillingPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBillingEmail.Properties)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

	}
}
