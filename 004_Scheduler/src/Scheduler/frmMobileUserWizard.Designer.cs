namespace Scheduler
{
    partial class frmMobileUserWizard
    {
        private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel1;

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
            System.Windows.Forms.Label label2;
            System.Windows.Forms.Label label1;
            System.Windows.Forms.Label label3;
            System.Windows.Forms.Label employee_employeefirstnameLabel;
            System.Windows.Forms.Label resource_firstnameLabel;
            System.Windows.Forms.Label resource_nameLabel;
            System.Windows.Forms.Label label4;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMobileUserWizard));
            this.defaultLookAndFeel1 = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
            this.groupBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.schedulerDataSet = new SchedulerDataSet();
            this.userBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.userTableAdapter = new Scheduler.SchedulerDataSetTableAdapters.userTableAdapter();
            this.groupTableAdapter = new Scheduler.SchedulerDataSetTableAdapters.groupTableAdapter();
            this.wizardMobileUsers = new Valrovio.VisualFramework.Controls.Wizard.Wizard();
            this.wizardPageInformation = new Valrovio.VisualFramework.Controls.Wizard.WizardPage();
            this.infoContainer1 = new Valrovio.VisualFramework.Controls.Wizard.InfoContainer();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.label5 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.wizardPageFinish = new Valrovio.VisualFramework.Controls.Wizard.WizardPage();
            this.infoContainer2 = new Valrovio.VisualFramework.Controls.Wizard.InfoContainer();
            this.lblUserName = new DevExpress.XtraEditors.LabelControl();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.lblAccount = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelFinishFooter = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.employee_employeefirstnameTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.wizardPageCreateOrModifyUser = new Valrovio.VisualFramework.Controls.Wizard.WizardPage();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.lookUpEditResource = new DevExpress.XtraEditors.LookUpEdit();
            this.resourceBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.lookUpEditGroup = new DevExpress.XtraEditors.LookUpEdit();
            this.timeZoneLookupEdit1 = new Valrovio.VisualFramework.Controls.TimeZoneLookupEdit();
            this.groupControl5 = new DevExpress.XtraEditors.GroupControl();
            this.txtPassword = new DevExpress.XtraEditors.TextEdit();
            this.UserModifyBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.SchedulerDataSetUserModify = new SchedulerDataSet();
            this.txtDisplayName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.header7 = new Valrovio.VisualFramework.Controls.Wizard.Header();
            this.wizardPageExistingUsers = new Valrovio.VisualFramework.Controls.Wizard.WizardPage();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.lookUpEditExistingUsers = new DevExpress.XtraEditors.LookUpEdit();
            this.lblAdministratorPasswordStatus = new DevExpress.XtraEditors.LabelControl();
            this.labelControl25 = new DevExpress.XtraEditors.LabelControl();
            this.header10 = new Valrovio.VisualFramework.Controls.Wizard.Header();
            this.wizardPageNewOrExistingUser = new Valrovio.VisualFramework.Controls.Wizard.WizardPage();
            this.labelControl23 = new DevExpress.XtraEditors.LabelControl();
            this.radioNewOrExistingUser = new DevExpress.XtraEditors.RadioGroup();
            this.header11 = new Valrovio.VisualFramework.Controls.Wizard.Header();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.header1 = new Valrovio.VisualFramework.Controls.Wizard.Header();
            this.UserTableAdapterUserModify = new Scheduler.SchedulerDataSetTableAdapters.userTableAdapter();
            this.resourceTableAdapter = new Scheduler.SchedulerDataSetTableAdapters.resourceTableAdapter();
            this.dxValidationProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
            this.dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.groupBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.schedulerDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.userBindingSource)).BeginInit();
            this.wizardMobileUsers.SuspendLayout();
            this.wizardPageInformation.SuspendLayout();
            this.infoContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.wizardPageFinish.SuspendLayout();
            this.infoContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.employee_employeefirstnameTextEdit.Properties)).BeginInit();
            this.wizardPageCreateOrModifyUser.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEditResource.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.resourceBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEditGroup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeZoneLookupEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl5)).BeginInit();
            this.groupControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UserModifyBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SchedulerDataSetUserModify)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDisplayName.Properties)).BeginInit();
            this.wizardPageExistingUsers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEditExistingUsers.Properties)).BeginInit();
            this.wizardPageNewOrExistingUser.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioNewOrExistingUser.Properties)).BeginInit();
            label2 = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            employee_employeefirstnameLabel = new System.Windows.Forms.Label();
            resource_firstnameLabel = new System.Windows.Forms.Label();
            resource_nameLabel = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(24, 96);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(40, 13);
            label2.TabIndex = 64;
            label2.Text = "Group:";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(24, 150);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(60, 13);
            label1.TabIndex = 61;
            label1.Text = "Time Zone:";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(20, 49);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(59, 13);
            label3.TabIndex = 60;
            label3.Text = "Username:";
            // 
            // employee_employeefirstnameLabel
            // 
            employee_employeefirstnameLabel.AutoSize = true;
            employee_employeefirstnameLabel.Location = new System.Drawing.Point(192, 172);
            employee_employeefirstnameLabel.Name = "employee_employeefirstnameLabel";
            employee_employeefirstnameLabel.Size = new System.Drawing.Size(62, 13);
            employee_employeefirstnameLabel.TabIndex = 9;
            employee_employeefirstnameLabel.Text = "First Name:";
            // 
            // resource_firstnameLabel
            // 
            resource_firstnameLabel.AutoSize = true;
            resource_firstnameLabel.Location = new System.Drawing.Point(24, 69);
            resource_firstnameLabel.Name = "resource_firstnameLabel";
            resource_firstnameLabel.Size = new System.Drawing.Size(57, 13);
            resource_firstnameLabel.TabIndex = 59;
            resource_firstnameLabel.Text = "Password:";
            // 
            // resource_nameLabel
            // 
            resource_nameLabel.AutoSize = true;
            resource_nameLabel.Location = new System.Drawing.Point(24, 42);
            resource_nameLabel.Name = "resource_nameLabel";
            resource_nameLabel.Size = new System.Drawing.Size(59, 13);
            resource_nameLabel.TabIndex = 58;
            resource_nameLabel.Text = "Username:";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(24, 124);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(94, 13);
            label4.TabIndex = 66;
            label4.Text = "Default Resource:";
            // 
            // defaultLookAndFeel1
            // 
            this.defaultLookAndFeel1.LookAndFeel.SkinName = "Valrovio Style";
            // 
            // groupBindingSource
            // 
            this.groupBindingSource.DataMember = "group";
            this.groupBindingSource.DataSource = this.schedulerDataSet;
            // 
            // schedulerDataSet
            // 
            this.schedulerDataSet.DataSetName = "SchedulerDataSet";
            this.schedulerDataSet.EnforceConstraints = false;
            this.schedulerDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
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
            // groupTableAdapter
            // 
            this.groupTableAdapter.ClearBeforeFill = true;
            // 
            // wizardMobileUsers
            // 
            this.wizardMobileUsers.Controls.Add(this.wizardPageFinish);
            this.wizardMobileUsers.Controls.Add(this.wizardPageCreateOrModifyUser);
            this.wizardMobileUsers.Controls.Add(this.wizardPageExistingUsers);
            this.wizardMobileUsers.Controls.Add(this.wizardPageNewOrExistingUser);
            this.wizardMobileUsers.Controls.Add(this.wizardPageInformation);
            this.wizardMobileUsers.Controls.Add(employee_employeefirstnameLabel);
            this.wizardMobileUsers.Controls.Add(this.employee_employeefirstnameTextEdit);
            this.wizardMobileUsers.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.wizardMobileUsers.Location = new System.Drawing.Point(2, 1);
            this.wizardMobileUsers.Name = "wizardMobileUsers";
            this.wizardMobileUsers.Pages.AddRange(new Valrovio.VisualFramework.Controls.Wizard.WizardPage[] {
            this.wizardPageInformation,
            this.wizardPageNewOrExistingUser,
            this.wizardPageExistingUsers,
            this.wizardPageCreateOrModifyUser,
            this.wizardPageFinish});
            this.wizardMobileUsers.Size = new System.Drawing.Size(622, 431);
            this.wizardMobileUsers.TabIndex = 0;
            // 
            // wizardPageInformation
            // 
            this.wizardPageInformation.Controls.Add(this.infoContainer1);
            this.wizardPageInformation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizardPageInformation.IsFinishPage = false;
            this.wizardPageInformation.Location = new System.Drawing.Point(0, 0);
            this.wizardPageInformation.Name = "wizardPageInformation";
            this.wizardPageInformation.Size = new System.Drawing.Size(622, 383);
            this.wizardPageInformation.TabIndex = 1;
            // 
            // infoContainer1
            // 
            this.infoContainer1.BackColor = System.Drawing.Color.White;
            this.infoContainer1.Controls.Add(this.label5);
            this.infoContainer1.Controls.Add(this.pictureBox1);
            this.infoContainer1.Controls.Add(this.labelControl1);
            this.infoContainer1.Controls.Add(this.label11);
            this.infoContainer1.Controls.Add(this.label10);
            this.infoContainer1.Controls.Add(this.pictureBox4);
            this.infoContainer1.Image = global::Scheduler.Properties.Resources.banner_wizard;
            this.infoContainer1.Location = new System.Drawing.Point(0, 0);
            this.infoContainer1.Name = "infoContainer1";
            this.infoContainer1.PageTitle = "Welcome to the {0} Mobile Users Wizard";
            this.infoContainer1.Size = new System.Drawing.Size(622, 383);
            this.infoContainer1.TabIndex = 1;
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.label5.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label5.Location = new System.Drawing.Point(199, 194);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(411, 16);
            this.label5.TabIndex = 45;
            this.label5.Text = "Set up mobile access for an existing user";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::Scheduler.Properties.Resources.bullet_ball_glass_green;
            this.pictureBox1.Location = new System.Drawing.Point(179, 194);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(16, 16);
            this.pictureBox1.TabIndex = 44;
            this.pictureBox1.TabStop = false;
            // 
            // labelControl1
            // 
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl1.Location = new System.Drawing.Point(171, 51);
            this.labelControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(439, 0);
            this.labelControl1.TabIndex = 43;
            // 
            // label11
            // 
            this.label11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.label11.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label11.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(179, 109);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(431, 43);
            this.label11.TabIndex = 29;
            this.label11.Text = "This wizard will help you setup mobile access for new or existing users. Users wil" +
                "l be able to view and edit their schedules remotely from most devices that have" +
                " Internet access capabilities. ";
            // 
            // label10
            // 
            this.label10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.label10.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label10.Location = new System.Drawing.Point(199, 173);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(411, 16);
            this.label10.TabIndex = 37;
            this.label10.Text = "Create a new user and set up mobile access";
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = global::Scheduler.Properties.Resources.bullet_ball_glass_green;
            this.pictureBox4.Location = new System.Drawing.Point(179, 173);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(16, 16);
            this.pictureBox4.TabIndex = 32;
            this.pictureBox4.TabStop = false;
            // 
            // wizardPageFinish
            // 
            this.wizardPageFinish.Controls.Add(this.infoContainer2);
            this.wizardPageFinish.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizardPageFinish.IsFinishPage = true;
            this.wizardPageFinish.Location = new System.Drawing.Point(0, 0);
            this.wizardPageFinish.Name = "wizardPageFinish";
            this.wizardPageFinish.Size = new System.Drawing.Size(622, 383);
            this.wizardPageFinish.TabIndex = 7;
            this.wizardPageFinish.ShowFromNext += new System.EventHandler(this.wizardPageFinish_ShowFromNext);
            this.wizardPageFinish.CloseFromBack += new Valrovio.VisualFramework.Controls.Wizard.PageEventHandler(this.wizardPageFinish_CloseFromBack);
            this.wizardPageFinish.CloseFromNext += new Valrovio.VisualFramework.Controls.Wizard.PageEventHandler(this.wizardPageFinish_CloseFromNext);
            // 
            // infoContainer2
            // 
            this.infoContainer2.BackColor = System.Drawing.Color.White;
            this.infoContainer2.Controls.Add(this.lblUserName);
            this.infoContainer2.Controls.Add(this.labelControl11);
            this.infoContainer2.Controls.Add(this.lblAccount);
            this.infoContainer2.Controls.Add(this.labelControl8);
            this.infoContainer2.Controls.Add(this.labelControl7);
            this.infoContainer2.Controls.Add(this.labelControl4);
            this.infoContainer2.Controls.Add(this.labelControl3);
            this.infoContainer2.Controls.Add(this.labelFinishFooter);
            this.infoContainer2.Controls.Add(this.labelControl5);
            this.infoContainer2.Controls.Add(this.labelControl6);
            this.infoContainer2.Image = global::Scheduler.Properties.Resources.banner_wizard;
            this.infoContainer2.Location = new System.Drawing.Point(-2, 0);
            this.infoContainer2.Name = "infoContainer2";
            this.infoContainer2.PageTitle = "Congratulations, you are now ready to begin using {0} on your mobile device.";
            this.infoContainer2.Size = new System.Drawing.Size(622, 383);
            this.infoContainer2.TabIndex = 2;
            // 
            // lblUserName
            // 
            this.lblUserName.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUserName.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lblUserName.Appearance.Options.UseFont = true;
            this.lblUserName.Appearance.Options.UseForeColor = true;
            this.lblUserName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblUserName.Location = new System.Drawing.Point(197, 263);
            this.lblUserName.LookAndFeel.UseDefaultLookAndFeel = false;
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(309, 13);
            this.lblUserName.TabIndex = 53;
            this.lblUserName.Text = "User Name: {0}";
            // 
            // labelControl11
            // 
            this.labelControl11.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl11.Appearance.ForeColor = System.Drawing.Color.Black;
            this.labelControl11.Appearance.Options.UseFont = true;
            this.labelControl11.Appearance.Options.UseForeColor = true;
            this.labelControl11.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl11.Location = new System.Drawing.Point(197, 285);
            this.labelControl11.LookAndFeel.UseDefaultLookAndFeel = false;
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(402, 13);
            this.labelControl11.TabIndex = 52;
            this.labelControl11.Text = "Password: [Password for User configured in this wizard]";
            // 
            // lblAccount
            // 
            this.lblAccount.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAccount.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lblAccount.Appearance.Options.UseFont = true;
            this.lblAccount.Appearance.Options.UseForeColor = true;
            this.lblAccount.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblAccount.Location = new System.Drawing.Point(197, 181);
            this.lblAccount.LookAndFeel.UseDefaultLookAndFeel = false;
            this.lblAccount.Name = "lblAccount";
            this.lblAccount.Size = new System.Drawing.Size(309, 13);
            this.lblAccount.TabIndex = 51;
            this.lblAccount.Text = "{0} Account: {1}";
            // 
            // labelControl8
            // 
            this.labelControl8.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl8.Appearance.ForeColor = System.Drawing.Color.Black;
            this.labelControl8.Appearance.Options.UseFont = true;
            this.labelControl8.Appearance.Options.UseForeColor = true;
            this.labelControl8.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl8.Location = new System.Drawing.Point(197, 203);
            this.labelControl8.LookAndFeel.UseDefaultLookAndFeel = false;
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(402, 13);
            this.labelControl8.TabIndex = 50;
            this.labelControl8.Text = "Password: [Password for your DorbeNor Account]";
            // 
            // labelControl7
            // 
            this.labelControl7.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl7.Location = new System.Drawing.Point(185, 242);
            this.labelControl7.LookAndFeel.UseDefaultLookAndFeel = false;
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(414, 13);
            this.labelControl7.TabIndex = 49;
            this.labelControl7.Text = "3. On the \'User Login\' page you should enter the following:";
            // 
            // labelControl4
            // 
            this.labelControl4.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl4.Location = new System.Drawing.Point(185, 112);
            this.labelControl4.LookAndFeel.UseDefaultLookAndFeel = false;
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(414, 13);
            this.labelControl4.TabIndex = 46;
            this.labelControl4.Text = "1. On the mobile device, go to the following website: ";
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl3.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labelControl3.Appearance.Options.UseFont = true;
            this.labelControl3.Appearance.Options.UseForeColor = true;
            this.labelControl3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl3.Location = new System.Drawing.Point(175, 83);
            this.labelControl3.LookAndFeel.UseDefaultLookAndFeel = false;
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(439, 13);
            this.labelControl3.TabIndex = 45;
            this.labelControl3.Text = "Follow the steps below on your mobile device:";
            // 
            // labelFinishFooter
            // 
            this.labelFinishFooter.Location = new System.Drawing.Point(421, 367);
            this.labelFinishFooter.LookAndFeel.UseDefaultLookAndFeel = false;
            this.labelFinishFooter.Name = "labelFinishFooter";
            this.labelFinishFooter.Size = new System.Drawing.Size(198, 13);
            this.labelFinishFooter.TabIndex = 43;
            this.labelFinishFooter.Text = "Click \'Finish\' to go back to the application.";
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl5.Appearance.ForeColor = System.Drawing.Color.Black;
            this.labelControl5.Appearance.Options.UseFont = true;
            this.labelControl5.Appearance.Options.UseForeColor = true;
            this.labelControl5.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl5.Location = new System.Drawing.Point(197, 133);
            this.labelControl5.LookAndFeel.UseDefaultLookAndFeel = false;
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(309, 13);
            this.labelControl5.TabIndex = 47;
            this.labelControl5.Text = "http://www.dorbenor.com";
            // 
            // labelControl6
            // 
            this.labelControl6.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl6.Location = new System.Drawing.Point(185, 160);
            this.labelControl6.LookAndFeel.UseDefaultLookAndFeel = false;
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(414, 13);
            this.labelControl6.TabIndex = 48;
            this.labelControl6.Text = "2. On the \'Device Setup\' page you should enter the folowing:";
            // 
            // employee_employeefirstnameTextEdit
            // 
            this.employee_employeefirstnameTextEdit.Location = new System.Drawing.Point(260, 169);
            this.employee_employeefirstnameTextEdit.Name = "employee_employeefirstnameTextEdit";
            this.employee_employeefirstnameTextEdit.Size = new System.Drawing.Size(100, 20);
            this.employee_employeefirstnameTextEdit.TabIndex = 10;
            // 
            // wizardPageCreateOrModifyUser
            // 
            this.wizardPageCreateOrModifyUser.AutoScroll = true;
            this.wizardPageCreateOrModifyUser.Controls.Add(this.labelControl9);
            this.wizardPageCreateOrModifyUser.Controls.Add(this.groupControl5);
            this.wizardPageCreateOrModifyUser.Controls.Add(this.labelControl15);
            this.wizardPageCreateOrModifyUser.Controls.Add(this.header7);
            this.wizardPageCreateOrModifyUser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizardPageCreateOrModifyUser.IsFinishPage = false;
            this.wizardPageCreateOrModifyUser.Location = new System.Drawing.Point(0, 0);
            this.wizardPageCreateOrModifyUser.Name = "wizardPageCreateOrModifyUser";
            this.wizardPageCreateOrModifyUser.Size = new System.Drawing.Size(622, 383);
            this.wizardPageCreateOrModifyUser.TabIndex = 11;
            this.wizardPageCreateOrModifyUser.CloseFromBack += new Valrovio.VisualFramework.Controls.Wizard.PageEventHandler(this.wizardPageCreateOrModifyUser_CloseFromBack);
            this.wizardPageCreateOrModifyUser.CloseFromNext += new Valrovio.VisualFramework.Controls.Wizard.PageEventHandler(this.wizardPageCreateOrModifyUser_CloseFromNext);
            // 
            // labelControl9
            // 
            this.labelControl9.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl9.Appearance.ForeColor = System.Drawing.Color.ForestGreen;
            this.labelControl9.Appearance.Options.UseFont = true;
            this.labelControl9.Appearance.Options.UseForeColor = true;
            this.labelControl9.Location = new System.Drawing.Point(358, 367);
            this.labelControl9.LookAndFeel.UseDefaultLookAndFeel = false;
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(261, 13);
            this.labelControl9.TabIndex = 60;
            this.labelControl9.Text = "Click \'Next\' to complete the mobile user setup.";
            // 
            // lookUpEditResource
            // 
            this.lookUpEditResource.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.UserModifyBindingSource, "user_resource_id", true));
            this.lookUpEditResource.Location = new System.Drawing.Point(122, 121);
            this.lookUpEditResource.Name = "lookUpEditResource";
            this.lookUpEditResource.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
            this.lookUpEditResource.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.lookUpEditResource.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("resource_id", "ID", 99, DevExpress.Utils.FormatType.Numeric, "", false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("resource_name", "Name", 70, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
            this.lookUpEditResource.Properties.DataSource = this.resourceBindingSource;
            this.lookUpEditResource.Properties.DisplayMember = "resource_name";
            this.lookUpEditResource.Properties.NullText = "";
            this.lookUpEditResource.Properties.NullValuePrompt = "Select the default resource for this user";
            this.lookUpEditResource.Properties.ValueMember = "resource_id";
            this.lookUpEditResource.Size = new System.Drawing.Size(162, 20);
            this.lookUpEditResource.TabIndex = 71;
            // 
            // resourceBindingSource
            // 
            this.resourceBindingSource.DataMember = "resource";
            this.resourceBindingSource.DataSource = this.schedulerDataSet;
            // 
            // lookUpEditGroup
            // 
            this.lookUpEditGroup.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.UserModifyBindingSource, "user_group_id", true));
            this.lookUpEditGroup.Location = new System.Drawing.Point(122, 93);
            this.lookUpEditGroup.Name = "lookUpEditGroup";
            this.lookUpEditGroup.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
            this.lookUpEditGroup.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.lookUpEditGroup.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("group_group_id", "group_group_id", 99, DevExpress.Utils.FormatType.Numeric, "", false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("group_name", "Group Name", 70, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("group_description", "Group Description", 150, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
            this.lookUpEditGroup.Properties.DataSource = this.groupBindingSource;
            this.lookUpEditGroup.Properties.DisplayMember = "group_name";
            this.lookUpEditGroup.Properties.NullText = "";
            this.lookUpEditGroup.Properties.NullValuePrompt = "Select the group user belongs to";
            this.lookUpEditGroup.Properties.ValueMember = "group_group_id";
            this.lookUpEditGroup.Size = new System.Drawing.Size(162, 20);
            this.lookUpEditGroup.TabIndex = 70;
            // 
            // timeZoneLookupEdit1
            // 
            this.timeZoneLookupEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.UserModifyBindingSource, "user_timezone", true));
            this.timeZoneLookupEdit1.Location = new System.Drawing.Point(122, 147);
            this.timeZoneLookupEdit1.Name = "timeZoneLookupEdit1";
            this.timeZoneLookupEdit1.Properties.AutoHeight = false;
            this.timeZoneLookupEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.timeZoneLookupEdit1.Properties.DataSource = this.userBindingSource;
            this.timeZoneLookupEdit1.Properties.NullText = "";
            this.timeZoneLookupEdit1.Size = new System.Drawing.Size(308, 20);
            this.timeZoneLookupEdit1.TabIndex = 72;
            // 
            // groupControl5
            // 
            this.groupControl5.Controls.Add(this.txtPassword);
            this.groupControl5.Controls.Add(this.txtDisplayName);
            this.groupControl5.Controls.Add(this.lookUpEditResource);
            this.groupControl5.Controls.Add(label4);
            this.groupControl5.Controls.Add(this.lookUpEditGroup);
            this.groupControl5.Controls.Add(label2);
            this.groupControl5.Controls.Add(this.timeZoneLookupEdit1);
            this.groupControl5.Controls.Add(label1);
            this.groupControl5.Controls.Add(resource_firstnameLabel);
            this.groupControl5.Controls.Add(resource_nameLabel);
            this.groupControl5.Location = new System.Drawing.Point(3, 79);
            this.groupControl5.Name = "groupControl5";
            this.groupControl5.Size = new System.Drawing.Size(600, 191);
            this.groupControl5.TabIndex = 59;
            this.groupControl5.Text = "Required User Fields";
            // 
            // txtPassword
            // 
            this.txtPassword.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.UserModifyBindingSource, "user_password", true));
            this.txtPassword.Location = new System.Drawing.Point(122, 66);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(162, 20);
            this.txtPassword.TabIndex = 69;
            // 
            // UserModifyBindingSource
            // 
            this.UserModifyBindingSource.DataMember = "user";
            this.UserModifyBindingSource.DataSource = this.SchedulerDataSetUserModify;
            // 
            // SchedulerDataSetUserModify
            // 
            this.SchedulerDataSetUserModify.DataSetName = "SchedulerDataSet";
            this.SchedulerDataSetUserModify.EnforceConstraints = false;
            this.SchedulerDataSetUserModify.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // txtDisplayName
            // 
            this.txtDisplayName.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.UserModifyBindingSource, "user_username", true));
            this.txtDisplayName.Location = new System.Drawing.Point(122, 39);
            this.txtDisplayName.Name = "txtDisplayName";
            this.txtDisplayName.Size = new System.Drawing.Size(162, 20);
            this.txtDisplayName.TabIndex = 68;
            // 
            // labelControl15
            // 
            this.labelControl15.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl15.Location = new System.Drawing.Point(10, 79);
            this.labelControl15.LookAndFeel.UseDefaultLookAndFeel = false;
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Size = new System.Drawing.Size(600, 0);
            this.labelControl15.TabIndex = 51;
            // 
            // header7
            // 
            this.header7.BackColor = System.Drawing.SystemColors.Control;
            this.header7.CausesValidation = false;
            this.header7.Description = "Define the mobile user\'s information.";
            this.header7.Image = global::Scheduler.Properties.Resources.Resources321;
            this.header7.Location = new System.Drawing.Point(0, 0);
            this.header7.Name = "header7";
            this.header7.Size = new System.Drawing.Size(622, 64);
            this.header7.TabIndex = 50;
            this.header7.Title = "Create a mobile user";
            // 
            // wizardPageExistingUsers
            // 
            this.wizardPageExistingUsers.Controls.Add(this.groupControl1);
            this.wizardPageExistingUsers.Controls.Add(this.lblAdministratorPasswordStatus);
            this.wizardPageExistingUsers.Controls.Add(this.labelControl25);
            this.wizardPageExistingUsers.Controls.Add(this.header10);
            this.wizardPageExistingUsers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizardPageExistingUsers.IsFinishPage = false;
            this.wizardPageExistingUsers.Location = new System.Drawing.Point(0, 0);
            this.wizardPageExistingUsers.Name = "wizardPageExistingUsers";
            this.wizardPageExistingUsers.Size = new System.Drawing.Size(622, 383);
            this.wizardPageExistingUsers.TabIndex = 14;
            this.wizardPageExistingUsers.Visible = false;
            this.wizardPageExistingUsers.ShowFromNext += new System.EventHandler(this.wizardPageExistingUsers_ShowFromNext);
            this.wizardPageExistingUsers.CloseFromNext += new Valrovio.VisualFramework.Controls.Wizard.PageEventHandler(this.wizardPageExistingUsers_CloseFromNext);
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(label3);
            this.groupControl1.Controls.Add(this.lookUpEditExistingUsers);
            this.groupControl1.Location = new System.Drawing.Point(3, 70);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(595, 271);
            this.groupControl1.TabIndex = 60;
            this.groupControl1.Text = "Give Mobile Access to Existing Users in the List";
            // 
            // lookUpEditExistingUsers
            // 
            this.lookUpEditExistingUsers.Location = new System.Drawing.Point(149, 46);
            this.lookUpEditExistingUsers.Name = "lookUpEditExistingUsers";
            this.lookUpEditExistingUsers.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.lookUpEditExistingUsers.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("user_username", "Username", 125, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.lookUpEditExistingUsers.Properties.DataSource = this.userBindingSource;
            this.lookUpEditExistingUsers.Properties.DisplayMember = "user_username";
            this.lookUpEditExistingUsers.Properties.NullText = "";
            this.lookUpEditExistingUsers.Properties.NullValuePrompt = "Select a username...";
            this.lookUpEditExistingUsers.Properties.ValueMember = "user_user_id";
            this.lookUpEditExistingUsers.Size = new System.Drawing.Size(228, 20);
            this.lookUpEditExistingUsers.TabIndex = 0;
            this.lookUpEditExistingUsers.EditValueChanged += new System.EventHandler(this.lookUpEditExistingUsers_EditValueChanged);
            // 
            // lblAdministratorPasswordStatus
            // 
            this.lblAdministratorPasswordStatus.Location = new System.Drawing.Point(26, 356);
            this.lblAdministratorPasswordStatus.Name = "lblAdministratorPasswordStatus";
            this.lblAdministratorPasswordStatus.Size = new System.Drawing.Size(0, 13);
            this.lblAdministratorPasswordStatus.TabIndex = 55;
            // 
            // labelControl25
            // 
            this.labelControl25.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl25.Location = new System.Drawing.Point(10, 110);
            this.labelControl25.LookAndFeel.UseDefaultLookAndFeel = false;
            this.labelControl25.Name = "labelControl25";
            this.labelControl25.Size = new System.Drawing.Size(600, 0);
            this.labelControl25.TabIndex = 52;
            // 
            // header10
            // 
            this.header10.BackColor = System.Drawing.SystemColors.Control;
            this.header10.CausesValidation = false;
            this.header10.Description = "Select the existing user that will be given mobile access.";
            this.header10.Image = global::Scheduler.Properties.Resources.key12;
            this.header10.Location = new System.Drawing.Point(0, 0);
            this.header10.Name = "header10";
            this.header10.Size = new System.Drawing.Size(622, 64);
            this.header10.TabIndex = 2;
            this.header10.Title = "Add Mobile Access to an Existing User";
            // 
            // wizardPageNewOrExistingUser
            // 
            this.wizardPageNewOrExistingUser.Controls.Add(this.labelControl23);
            this.wizardPageNewOrExistingUser.Controls.Add(this.radioNewOrExistingUser);
            this.wizardPageNewOrExistingUser.Controls.Add(this.header11);
            this.wizardPageNewOrExistingUser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizardPageNewOrExistingUser.IsFinishPage = false;
            this.wizardPageNewOrExistingUser.Location = new System.Drawing.Point(0, 0);
            this.wizardPageNewOrExistingUser.Name = "wizardPageNewOrExistingUser";
            this.wizardPageNewOrExistingUser.Size = new System.Drawing.Size(622, 383);
            this.wizardPageNewOrExistingUser.TabIndex = 15;
            this.wizardPageNewOrExistingUser.CloseFromNext += new Valrovio.VisualFramework.Controls.Wizard.PageEventHandler(this.wizardPageNewOrExistingUser_CloseFromNext);
            // 
            // labelControl23
            // 
            this.labelControl23.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl23.Location = new System.Drawing.Point(10, 84);
            this.labelControl23.LookAndFeel.UseDefaultLookAndFeel = false;
            this.labelControl23.Name = "labelControl23";
            this.labelControl23.Size = new System.Drawing.Size(600, 13);
            this.labelControl23.TabIndex = 53;
            this.labelControl23.Text = "Choose one of the following options:";
            // 
            // radioNewOrExistingUser
            // 
            this.radioNewOrExistingUser.EditValue = true;
            this.radioNewOrExistingUser.Location = new System.Drawing.Point(10, 113);
            this.radioNewOrExistingUser.Name = "radioNewOrExistingUser";
            this.radioNewOrExistingUser.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.radioNewOrExistingUser.Properties.Appearance.Options.UseBackColor = true;
            this.radioNewOrExistingUser.Properties.Appearance.Options.UseTextOptions = true;
            this.radioNewOrExistingUser.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.radioNewOrExistingUser.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(true, "I want to create a new mobile user"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(false, "I want to enable mobile access for an existing user")});
            this.radioNewOrExistingUser.Size = new System.Drawing.Size(600, 62);
            this.radioNewOrExistingUser.TabIndex = 52;
            // 
            // header11
            // 
            this.header11.BackColor = System.Drawing.SystemColors.Control;
            this.header11.CausesValidation = false;
            this.header11.Description = "Select whether you would like to set up a new or existing user for mobile access." +
                "";
            this.header11.Image = global::Scheduler.Properties.Resources.signpost;
            this.header11.Location = new System.Drawing.Point(0, 0);
            this.header11.Name = "header11";
            this.header11.Size = new System.Drawing.Size(622, 64);
            this.header11.TabIndex = 51;
            this.header11.Title = "Configure Mobile User\'s Options";
            // 
            // labelControl2
            // 
            this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl2.Location = new System.Drawing.Point(10, 92);
            this.labelControl2.LookAndFeel.UseDefaultLookAndFeel = false;
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(600, 0);
            this.labelControl2.TabIndex = 44;
            // 
            // header1
            // 
            this.header1.BackColor = System.Drawing.SystemColors.Control;
            this.header1.CausesValidation = false;
            this.header1.Description = "This page allows you to add or change the administrator password";
            this.header1.Image = global::Scheduler.Properties.Resources.key1_edit1;
            this.header1.Location = new System.Drawing.Point(0, 0);
            this.header1.Name = "header1";
            this.header1.Size = new System.Drawing.Size(622, 64);
            this.header1.TabIndex = 1;
            this.header1.Title = "Set Administrator Password";
            // 
            // UserTableAdapterUserModify
            // 
            this.UserTableAdapterUserModify.ClearBeforeFill = true;
            // 
            // resourceTableAdapter
            // 
            this.resourceTableAdapter.ClearBeforeFill = true;
            // 
            // dxValidationProvider1
            // 
            this.dxValidationProvider1.ValidationMode = DevExpress.XtraEditors.DXErrorProvider.ValidationMode.Manual;
            // 
            // dxErrorProvider1
            // 
            this.dxErrorProvider1.ContainerControl = this;
            this.dxErrorProvider1.DataSource = this.UserModifyBindingSource;
            // 
            // frmMobileUserWizard
            // 
            this.ClientSize = new System.Drawing.Size(624, 432);
            this.Controls.Add(this.wizardMobileUsers);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmMobileUserWizard";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Mobile Users Wizard";
            this.Load += new System.EventHandler(this.frmDataConfigurationWizard_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.schedulerDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.userBindingSource)).EndInit();
            this.wizardMobileUsers.ResumeLayout(false);
            this.wizardMobileUsers.PerformLayout();
            this.wizardPageInformation.ResumeLayout(false);
            this.infoContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.wizardPageFinish.ResumeLayout(false);
            this.infoContainer2.ResumeLayout(false);
            this.infoContainer2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.employee_employeefirstnameTextEdit.Properties)).EndInit();
            this.wizardPageCreateOrModifyUser.ResumeLayout(false);
            this.wizardPageCreateOrModifyUser.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEditResource.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resourceBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEditGroup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeZoneLookupEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl5)).EndInit();
            this.groupControl5.ResumeLayout(false);
            this.groupControl5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UserModifyBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SchedulerDataSetUserModify)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDisplayName.Properties)).EndInit();
            this.wizardPageExistingUsers.ResumeLayout(false);
            this.wizardPageExistingUsers.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEditExistingUsers.Properties)).EndInit();
            this.wizardPageNewOrExistingUser.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radioNewOrExistingUser.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Valrovio.VisualFramework.Controls.Wizard.Wizard wizardMobileUsers;
        private Valrovio.VisualFramework.Controls.Wizard.WizardPage wizardPageInformation;
        private Valrovio.VisualFramework.Controls.Wizard.InfoContainer infoContainer1;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.Label label11;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private Valrovio.VisualFramework.Controls.ctrlAdminPassword ctrlAdminPassword1;
        private Valrovio.VisualFramework.Controls.Wizard.WizardPage wizardPageFinish;
        private Valrovio.VisualFramework.Controls.Wizard.InfoContainer infoContainer2;
        private DevExpress.XtraEditors.LabelControl labelFinishFooter;
        private DevExpress.XtraEditors.TextEdit employee_employeefirstnameTextEdit;
        private Valrovio.VisualFramework.Controls.Wizard.WizardPage wizardPageCreateOrModifyUser;
        private Valrovio.VisualFramework.Controls.Wizard.Header header7;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.GroupControl groupControl5;
        private Valrovio.VisualFramework.Controls.Wizard.WizardPage wizardPageExistingUsers;
        private DevExpress.XtraEditors.LabelControl labelControl25;
        private Valrovio.VisualFramework.Controls.Wizard.Header header10;
        private DevExpress.XtraEditors.LabelControl lblAdministratorPasswordStatus;
        private Valrovio.VisualFramework.Controls.Wizard.WizardPage wizardPageNewOrExistingUser;
        private Valrovio.VisualFramework.Controls.Wizard.Header header11;
        private DevExpress.XtraEditors.LabelControl labelControl23;
        private DevExpress.XtraEditors.RadioGroup radioNewOrExistingUser;
        private System.Windows.Forms.BindingSource userBindingSource;
        private Scheduler.SchedulerDataSetTableAdapters.userTableAdapter userTableAdapter;
        private System.Windows.Forms.BindingSource groupBindingSource;
        private Scheduler.SchedulerDataSetTableAdapters.groupTableAdapter groupTableAdapter;
        private SchedulerDataSet schedulerDataSet;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private Valrovio.VisualFramework.Controls.Wizard.Header header1;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.LookUpEdit lookUpEditExistingUsers;
        private Valrovio.VisualFramework.Controls.TimeZoneLookupEdit timeZoneLookupEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LookUpEdit lookUpEditGroup;
        private System.Windows.Forms.BindingSource UserModifyBindingSource;
        private SchedulerDataSet SchedulerDataSetUserModify;
        private Scheduler.SchedulerDataSetTableAdapters.userTableAdapter UserTableAdapterUserModify;
        private DevExpress.XtraEditors.LookUpEdit lookUpEditResource;
        private System.Windows.Forms.BindingSource resourceBindingSource;
        private Scheduler.SchedulerDataSetTableAdapters.resourceTableAdapter resourceTableAdapter;
        private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider dxValidationProvider1;
        private DevExpress.XtraEditors.TextEdit txtPassword;
        private DevExpress.XtraEditors.TextEdit txtDisplayName;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.PictureBox pictureBox1;
        private DevExpress.XtraEditors.LabelControl lblUserName;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.LabelControl lblAccount;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl9;
    }
}
