/*
 * Runs a DevExpress wizard dialog that can lead to setting or checking an administrator password
 * and editing rows of the resource table, then saves everything on Finish. The Load handler fills
 * the resource table and creates the logger, the app-settings reader, the password control's
 * globals and the persisted control preferences. Each page's Close handlers steer navigation by
 * assigning e.Page, overriding the default page order. The options page stores the admin password
 * in strAdminPassword for the login page to check. On Finish, preferences are saved first and then
 * resource changes, and the dialog result becomes OK only when the resource save succeeds.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Valrovio.VisualFramework.Configuration;
using Valrovio.VisualFramework.Controls.Wizard;
using Valrovio.Framework.Configuration;
using Valrovio.Framework.Diagnostics;
using Valrovio.VisualFramework.Controls;
#pragma warning disable CS0169, CS0414, CS0649

namespace Scheduler
{
    /// <summary>
    /// Every catch block logs through the logger field, which the Load handler creates before any
    /// method that can log runs.
    /// </summary>
    public class frmDataConfigurationWizard : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Created and filled by LoadPreferences and written back by SavePreferences, so
        /// preferences are only saved if loading has run first.
        /// </summary>
        private DBControlPersistence m_dbControlPersistence;
        /// <summary>
        /// Built from the global connection string in the Load handler; the options page reads the
        /// "adminpassword" setting through it.
        /// </summary>
        private DBAppSettings m_appsettings;
        private Logger logger;


        /// <summary>
        /// Assigned the options page when that page is left forward.
        /// </summary>
        WizardPage wizardPageLast = null;

        private System.ComponentModel.IContainer components;
        private Valrovio.VisualFramework.Controls.Wizard.Wizard wizard1;
        private WizardPage wizardPageInformation;
        private InfoContainer infoContainer1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.Label label11;
        private LabelControl labelControl1;
        private WizardPage wizardPageAdminPassword;
        private ctrlAdminPassword ctrlAdminPassword1;
        private Header header1;
        private LabelControl labelControl2;
        private WizardPage wizardPageFinish;
        private InfoContainer infoContainer2;
        private LabelControl labelFinishFooter;
        private TextEdit employee_employeefirstnameTextEdit;
        private WizardPage wizardPageEmployee;
        private Header header7;
        private DataNavigator dataNavigator1;
        private LabelControl labelControl15;
        private GroupControl groupControl5;
        private SimpleButton cmdChangePassword;
        private CheckEdit checkHideWizard;
        private WizardPage wizardPageAdministratorLogin;
        private LabelControl labelControl25;
        private Header header10;
        private LabelControl labelControl26;
        private LabelControl labelControl27;
        private TextEdit txtPassword;
        private LabelControl lblAdministratorPasswordStatus;
        private WizardPage wizardPageContinueToConfigure;
        private Header header11;
        private LabelControl labelControl23;
        private RadioGroup radioContinueToConfigure;
        private ctrlAdminPassword ctrlAdminPassword2;
        private SchedulerDataSetUnfiltered schedulerDataSetUnfiltered;
        private System.Windows.Forms.BindingSource resourceBindingSource;
        private Scheduler.SchedulerDataSetUnfilteredTableAdapters.resourceTableAdapter resourceTableAdapter;
        private System.Windows.Forms.TextBox txtDisplayName;
        private System.Windows.Forms.TextBox txtLastName;
        private System.Windows.Forms.TextBox txtFirstName;
        private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel1;

        /// <summary>
        /// InitializeComponent has to run first, because the lines after it read the designer text
        /// and reformat it.
        /// </summary>
        public frmDataConfigurationWizard()
        {
            InitializeComponent();

            // Runs in the constructor, so it happens before the Fill in the Load handler.
            this.resourceTableAdapter.InitializeGlobals();

            // The designer texts hold a {0} placeholder, e.g. "Welcome to the {0} Server
            // Configuration Wizard", and string.Format puts the APP.NAMENOVERSION value in its
            // place.
            this.infoContainer1.PageTitle = string.Format(this.infoContainer1.PageTitle, Globals.Gl.Get("APP.NAMENOVERSION"));
            this.infoContainer2.PageTitle = string.Format(this.infoContainer2.PageTitle, Globals.Gl.Get("APP.NAMENOVERSION"));
            this.labelFinishFooter.Text = string.Format(this.labelFinishFooter.Text, Globals.Gl.Get("APP.NAMENOVERSION"));
            this.labelControl1.Text = string.Format(this.labelControl1.Text, Globals.Gl.Get("APP.NAMENOVERSION"));
        }

        private void infoContainer1_Load(object sender, EventArgs e)
        {

        }
        private void label2_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The order matters: the logger must exist before LoadPreferences, whose catch block logs
        /// through it. The adapter has ClearBeforeFill set, so Fill replaces the rows instead of
        /// appending them.
        /// </summary>
        private void frmDataConfigurationWizard_Load(object sender, System.EventArgs e)
        {
            this.resourceTableAdapter.Fill(this.schedulerDataSetUnfiltered.resource);

            logger = new Logger
                (System.Reflection.Assembly.GetExecutingAssembly().GetModules()[0].Name,
                Globals.Gl.Get( "ERRORLOGGER.SMTPSERVER" ), 
                Globals.Gl.Get( "ERRORLOGGER.REPORTTOEMAIL" ), 
                Globals.Gl.Get( "ERRORLOGGER.REPORTFROMEMAIL" ), 
                LogType.Console | LogType.MessageBox | LogType.File );

            this.ctrlAdminPassword2.InitializeGlobals(Globals.Gl.GetConfiguration());
			
			m_appsettings = new DBAppSettings( Globals.Gl.ConnectionString ) ;

            LoadPreferences();
        }
        /// <summary>
        /// Stays null when no admin password is stored; it is set on leaving the options page and
        /// compared on the login page.
        /// </summary>
        string strAdminPassword;

        private void wizardPageAdminPassword_ShowFromBack(object sender, EventArgs e)
        {
            this.ctrlAdminPassword2.RefreshData();
        }

        private void wizardChooseRecommended_CloseFromNext(object sender, Valrovio.VisualFramework.Controls.Wizard.PageEventArgs e)
        {

        }
        /// <summary>
        /// EditValue is the value of the selected radio item, which is true only for the first
        /// item. When it is false, Back from Finish returns to the options page instead of the
        /// resource page that comes before Finish in page order.
        /// </summary>
        private void wizardPageFinish_CloseFromBack(object sender, PageEventArgs e)
        {
            if ( ! (bool)this.radioContinueToConfigure.EditValue )
            {
                e.Page = this.wizardPageContinueToConfigure ;
            }
        }
        private void employeeBindingNavigatorSaveItem_Click(object sender, EventArgs e)
        {
            this.Validate();
        }

        /// <summary>
        /// Preferences are saved even if the resource save then fails. On failure, e.Page keeps the
        /// user on Finish and DialogResult stays unset, so the dialog remains open for another try.
        /// </summary>
        private void wizardPageFinish_CloseFromNext(object sender, PageEventArgs e)
        {
    
            SavePreferences();
            if (!Save())
            {
                e.Page = wizardPageFinish;
                return;
            }
            this.DialogResult = DialogResult.OK; 
        }

        /// <summary>
        /// Returns false only when an exception is thrown and logged. If Validate returns false,
        /// nothing is written but the method still returns true.
        /// </summary>
        private bool Save()
        {
            bool bRet;

            try
            {
                if ( this.Validate() )
                {
                    // Commits any pending edit from the bound text boxes into the current row
                    // before the changes are checked.
                    this.resourceBindingSource.EndEdit();

                    // GetChanges returns null when no row is added, modified or deleted, so the
                    // database call is skipped when nothing has changed.
                    if (this.schedulerDataSetUnfiltered.resource.GetChanges() != null)
                    {
                        this.resourceTableAdapter.Update(this.schedulerDataSetUnfiltered.resource);
                    } 
                }

                bRet = true;
            }
            catch (Exception err)
            {
                logger.SetPrompt(true, "");
                logger.Send(err.Source + "\n" + err.StackTrace + "\n" + err.Message, LogType.File | LogType.Console | LogType.MessageBox, EventType.UserAction);
                bRet = false;
            }

            return bRet;
        }

        private void cmdChangePassword_Click(object sender, EventArgs e)
        {
            this.ctrlAdminPassword2.Save() ;
        }

        /// <summary>
        /// Errors are logged and not rethrown, so the Finish handler always goes on to Save.
        /// </summary>
        private void SavePreferences()
        {

            try
            {
                m_dbControlPersistence.saveConfiguration();
            }
            catch (Exception exc)
            {
                logger.SetPrompt(true, "");
                logger.Send(exc.Source + "\n" + exc.StackTrace + "\n" + exc.Message, LogType.File | LogType.Console | LogType.MessageBox, EventType.UserAction);

            }

        }


        /// <summary>
        /// The control names are registered before getConfiguration so it knows which values to
        /// restore. Any failure, including in the constructor, is logged and the form keeps
        /// loading.
        /// </summary>
        private void LoadPreferences()
		{

			try
			{
                m_dbControlPersistence = new DBControlPersistence(this,Globals.Gl.ConnectionString); 

                m_dbControlPersistence.addPersistControl("radioGroupOvertimeInterval");
                m_dbControlPersistence.addPersistControl("textPayOvertimeAfter");
                m_dbControlPersistence.addPersistControl("spinRoundToNearest");
                m_dbControlPersistence.addPersistControl("radioGroupReportType");
                m_dbControlPersistence.addPersistControl("comboBoxPayPeriodStart");
                m_dbControlPersistence.addPersistControl("spinPayPeriodWeeks");
                m_dbControlPersistence.addPersistControl("fiscalday");
                m_dbControlPersistence.addPersistControl("fiscalmonth");
                m_dbControlPersistence.addPersistControl("checkHideWizard");

                m_dbControlPersistence.getConfiguration();

            }
			catch( Exception exc ) 
			{
                logger.SetPrompt(true, "");
                logger.Send(exc.Source + "\n" + exc.StackTrace + "\n" + exc.Message, LogType.File | LogType.Console | LogType.MessageBox, EventType.UserAction);

            }


		}



        private void wizardPageEasyConnect_ShowFromNext(object sender, EventArgs e)
        {

        }
        private void backgroundFindServers_DoWork(object sender, DoWorkEventArgs e)
        {

        }
        private void wizard1_Load(object sender, EventArgs e)
        {

        }
        private void wizardPageAdministratorLogin_ShowFromNext(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// With no stored password (null), any entry passes. A mismatch keeps the login page and
        /// shows the status text. A match moves on to the password page.
        /// </summary>
        private void wizardPageAdministratorLogin_CloseFromNext(object sender, PageEventArgs e)
        {
            if ( this.txtPassword.Text != strAdminPassword && 
                 strAdminPassword != null )
            {
                e.Page = wizardPageAdministratorLogin;
                this.lblAdministratorPasswordStatus.Text = "The administrator password is incorrect. Retype the correct password and then click 'Next'.";
            }
            else
            {
                e.Page = wizardPageAdminPassword;
            }
        }
        private void wizardPageEasyConnect_ShowFromBack(object sender, EventArgs e)
        {

        }
        private void wizardPageManualConnect_ShowFromNext(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Item 0 means continue configuring. If no password is stored, the login page is skipped
        /// and the wizard goes straight to setting one. Any other index, including -1 for no
        /// selection, jumps to Finish.
        /// </summary>
        private void wizardPageContinueToConfigure_CloseFromNext(object sender, PageEventArgs e)
        {
            wizardPageLast = wizardPageContinueToConfigure;

            if (radioContinueToConfigure.SelectedIndex == 0)
            {
                strAdminPassword = this.m_appsettings.GetSetting("adminpassword", null);

                if (strAdminPassword == null)
                {
                    e.Page = wizardPageAdminPassword;
                }
                else
                {
                    e.Page = wizardPageAdministratorLogin;
                }
            }
            else if (radioContinueToConfigure.SelectedIndex == 1)
            {
                e.Page = wizardPageFinish; 
            }
            else
            {
                e.Page = wizardPageFinish;
            }
        }

        /// <summary>
        /// Reloads the password control's data whenever this page is reached by going back.
        /// </summary>
        private void wizardPageAdministratorLogin_ShowFromBack(object sender, EventArgs e)
        {
            this.ctrlAdminPassword2.RefreshData();
        }

        /// <summary>
        /// Unlike Save, this writes without checking GetChanges and without a catch, so a database
        /// error propagates to the caller.
        /// </summary>
        private void resourceBindingNavigatorSaveItem_Click(object sender, EventArgs e)
        {
            this.Validate();
            this.resourceBindingSource.EndEdit();
            this.resourceTableAdapter.Update(this.schedulerDataSetUnfiltered.resource);
        }

        /// <summary>
        /// Every button except Remove first needs a valid form, so a blank display name blocks
        /// moving between rows and appending. Append and Remove go straight to the binding source,
        /// and Handled stops the navigator from also acting on them. Example: removing the only row
        /// brings Count to 0, and RefreshForm then disables the fields.
        /// </summary>
        private void dataNavigator1_ButtonClick(object sender, NavigatorButtonClickEventArgs e)
        {
            if (e.Button != dataNavigator1.Buttons.Remove)
            {
                if (!ValidateForm())
                {
                    e.Handled = true;
                    return;
                }
            }

            if (e.Button == dataNavigator1.Buttons.Append)
            {
                resourceBindingSource.AddNew();
                e.Handled = true;
            }
            else if (e.Button == dataNavigator1.Buttons.Remove)
            {
                resourceBindingSource.RemoveCurrent();
                e.Handled = true;
            }

            RefreshForm();
        }

        /// <summary>
        /// Leaving forward or back keeps the user on this page while the current row fails
        /// validation.
        /// </summary>
        private void wizardPageEmployee_CloseFromNext(object sender, PageEventArgs e)
        {
            if (!ValidateForm())
                e.Page = wizardPageEmployee;
        }

        private void wizardPageEmployee_CloseFromBack(object sender, PageEventArgs e)
        {
            if (!ValidateForm())
                e.Page = wizardPageEmployee;
        }

        private void wizardPageEmployee_ShowFromBack(object sender, EventArgs e)
        {
            RefreshForm();
        }

        private void wizardPageEmployee_ShowFromNext(object sender, EventArgs e)
        {
            RefreshForm();
        }

        /// <summary>
        /// With no rows there is no current record to bind, so the text boxes are disabled. They
        /// are enabled again once a row exists.
        /// </summary>
        private void RefreshForm()
        {
            if (resourceBindingSource.Count == 0)
            {
                LockForm(true);
            }
            else
            {
                LockForm(false);
            }
        }

        private void LockForm(bool Lock)
        {
            txtDisplayName.Enabled = !Lock;
            txtFirstName.Enabled = !Lock;
            txtLastName.Enabled = !Lock;
        }

        /// <summary>
        /// Trim makes an entry of only spaces count as empty. A blank box passes when the binding
        /// source has no rows, since there is no record to validate.
        /// </summary>
        private bool ValidateForm()
        {
            if (String.IsNullOrEmpty(txtDisplayName.Text.Trim()) && resourceBindingSource.Count > 0)
            {
                XtraMessageBox.Show(this, "Resource display name cannot be empty.", "Resources");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Setting Cancel tells the raising control to drop the blank password after the warning
        /// has been shown.
        /// </summary>
        private void ctrlAdminPassword2_NewPasswordBlank(object sender, System.ComponentModel.CancelEventArgs e)
        {

            XtraMessageBox.Show(
                                  string.Format("The administrator password cannot be blank. Please set the administrator password."),
                                  string.Format("Blank Password"));

            e.Cancel = true ;
        }

        /// <summary>
        /// The control's data is refreshed before the confirmation is shown, so it reflects the new
        /// password.
        /// </summary>
        private void ctrlAdminPassword2_PasswordChanged(object sender, EventArgs e)
        {
            this.ctrlAdminPassword2.RefreshData();

            XtraMessageBox.Show(this,
                string.Format("Administrator password successfully set."),
                Globals.Gl.Get("APP.TITLE"),
                MessageBoxButtons.OK,
                MessageBoxIcon.Information);

        }

        /// <summary>
        /// Disposes the designer-owned components, such as the binding source and look-and-feel,
        /// before the base form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The Pages.AddRange order (information, options, login, password, resources, finish) is
        /// the default Next/Back sequence that the handlers override through e.Page. The radio
        /// items carry the values true, false and false, which the Finish back handler reads. The
        /// hidden checkHideWizard is also among the controls that preferences persist.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.Label resource_lastnameLabel;
            System.Windows.Forms.Label resource_firstnameLabel;
            System.Windows.Forms.Label resource_nameLabel;
            System.Windows.Forms.Label employee_employeefirstnameLabel;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDataConfigurationWizard));
            this.resourceBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.schedulerDataSetUnfiltered = new SchedulerDataSetUnfiltered();
            this.resourceTableAdapter = new Scheduler.SchedulerDataSetUnfilteredTableAdapters.resourceTableAdapter();
            this.defaultLookAndFeel1 = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
            this.wizard1 = new Valrovio.VisualFramework.Controls.Wizard.Wizard();
            this.wizardPageInformation = new WizardPage();
            this.infoContainer1 = new InfoContainer();
            this.labelControl1 = new LabelControl();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.wizardPageFinish = new WizardPage();
            this.infoContainer2 = new InfoContainer();
            this.checkHideWizard = new CheckEdit();
            this.labelFinishFooter = new LabelControl();
            this.wizardPageEmployee = new WizardPage();
            this.groupControl5 = new GroupControl();
            this.txtLastName = new System.Windows.Forms.TextBox();
            this.txtFirstName = new System.Windows.Forms.TextBox();
            this.txtDisplayName = new System.Windows.Forms.TextBox();
            this.dataNavigator1 = new DataNavigator();
            this.labelControl15 = new LabelControl();
            this.header7 = new Header();
            this.wizardPageAdminPassword = new WizardPage();
            this.ctrlAdminPassword2 = new ctrlAdminPassword();
            this.labelControl26 = new LabelControl();
            this.cmdChangePassword = new SimpleButton();
            this.labelControl2 = new LabelControl();
            this.header1 = new Header();
            this.wizardPageAdministratorLogin = new WizardPage();
            this.lblAdministratorPasswordStatus = new LabelControl();
            this.labelControl27 = new LabelControl();
            this.txtPassword = new TextEdit();
            this.labelControl25 = new LabelControl();
            this.header10 = new Header();
            this.wizardPageContinueToConfigure = new WizardPage();
            this.labelControl23 = new LabelControl();
            this.radioContinueToConfigure = new RadioGroup();
            this.header11 = new Header();
            this.employee_employeefirstnameTextEdit = new TextEdit();
            resource_lastnameLabel = new System.Windows.Forms.Label();
            resource_firstnameLabel = new System.Windows.Forms.Label();
            resource_nameLabel = new System.Windows.Forms.Label();
            employee_employeefirstnameLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.resourceBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.schedulerDataSetUnfiltered)).BeginInit();
            this.wizard1.SuspendLayout();
            this.wizardPageInformation.SuspendLayout();
            this.infoContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.wizardPageFinish.SuspendLayout();
            this.infoContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkHideWizard.Properties)).BeginInit();
            this.wizardPageEmployee.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl5)).BeginInit();
            this.groupControl5.SuspendLayout();
            this.wizardPageAdminPassword.SuspendLayout();
            this.wizardPageAdministratorLogin.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).BeginInit();
            this.wizardPageContinueToConfigure.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioContinueToConfigure.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.employee_employeefirstnameTextEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // resource_lastnameLabel
            // 
            resource_lastnameLabel.AutoSize = true;
            resource_lastnameLabel.Location = new System.Drawing.Point(33, 96);
            resource_lastnameLabel.Name = "resource_lastnameLabel";
            resource_lastnameLabel.Size = new System.Drawing.Size(77, 17);
            resource_lastnameLabel.TabIndex = 60;
            resource_lastnameLabel.Text = "Last Name:";
            // 
            // resource_firstnameLabel
            // 
            resource_firstnameLabel.AutoSize = true;
            resource_firstnameLabel.Location = new System.Drawing.Point(32, 69);
            resource_firstnameLabel.Name = "resource_firstnameLabel";
            resource_firstnameLabel.Size = new System.Drawing.Size(77, 17);
            resource_firstnameLabel.TabIndex = 59;
            resource_firstnameLabel.Text = "First Name:";
            // 
            // resource_nameLabel
            // 
            resource_nameLabel.AutoSize = true;
            resource_nameLabel.Location = new System.Drawing.Point(19, 42);
            resource_nameLabel.Name = "resource_nameLabel";
            resource_nameLabel.Size = new System.Drawing.Size(95, 17);
            resource_nameLabel.TabIndex = 58;
            resource_nameLabel.Text = "Display Name:";
            // 
            // employee_employeefirstnameLabel
            // 
            employee_employeefirstnameLabel.AutoSize = true;
            employee_employeefirstnameLabel.Location = new System.Drawing.Point(192, 172);
            employee_employeefirstnameLabel.Name = "employee_employeefirstnameLabel";
            employee_employeefirstnameLabel.Size = new System.Drawing.Size(77, 17);
            employee_employeefirstnameLabel.TabIndex = 9;
            employee_employeefirstnameLabel.Text = "First Name:";
            // 
            // resourceBindingSource
            // 
            this.resourceBindingSource.DataMember = "resource";
            this.resourceBindingSource.DataSource = this.schedulerDataSetUnfiltered;
            // 
            // schedulerDataSetUnfiltered
            // 
            this.schedulerDataSetUnfiltered.DataSetName = "SchedulerDataSetUnfiltered";
            this.schedulerDataSetUnfiltered.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // resourceTableAdapter
            // 
            this.resourceTableAdapter.ClearBeforeFill = true;
            // 
            // defaultLookAndFeel1
            // 
            this.defaultLookAndFeel1.LookAndFeel.SkinName = "Valrovio Style";
            // 
            // wizard1
            // 
            this.wizard1.Controls.Add(this.wizardPageInformation);
            this.wizard1.Controls.Add(this.wizardPageFinish);
            this.wizard1.Controls.Add(this.wizardPageEmployee);
            this.wizard1.Controls.Add(this.wizardPageAdminPassword);
            this.wizard1.Controls.Add(this.wizardPageAdministratorLogin);
            this.wizard1.Controls.Add(this.wizardPageContinueToConfigure);
            this.wizard1.Controls.Add(employee_employeefirstnameLabel);
            this.wizard1.Controls.Add(this.employee_employeefirstnameTextEdit);
            this.wizard1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.wizard1.Location = new System.Drawing.Point(2, 1);
            this.wizard1.Name = "wizard1";
            this.wizard1.Pages.AddRange(new WizardPage[] {
            this.wizardPageInformation,
            this.wizardPageContinueToConfigure,
            this.wizardPageAdministratorLogin,
            this.wizardPageAdminPassword,
            this.wizardPageEmployee,
            this.wizardPageFinish});
            this.wizard1.Size = new System.Drawing.Size(622, 431);
            this.wizard1.TabIndex = 0;
            this.wizard1.Load += new System.EventHandler(this.wizard1_Load);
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
            this.infoContainer1.Controls.Add(this.labelControl1);
            this.infoContainer1.Controls.Add(this.label11);
            this.infoContainer1.Controls.Add(this.label10);
            this.infoContainer1.Controls.Add(this.pictureBox4);
            this.infoContainer1.Controls.Add(this.label8);
            this.infoContainer1.Controls.Add(this.label6);
            this.infoContainer1.Controls.Add(this.pictureBox2);
            this.infoContainer1.Image = global::Scheduler.Properties.Resources.banner_wizard;
            this.infoContainer1.Location = new System.Drawing.Point(0, 0);
            this.infoContainer1.Name = "infoContainer1";
            this.infoContainer1.PageTitle = "Welcome to the {0} Server Configuration Wizard";
            this.infoContainer1.Size = new System.Drawing.Size(622, 383);
            this.infoContainer1.TabIndex = 1;
            this.infoContainer1.Load += new System.EventHandler(this.infoContainer1_Load);
            // 
            // labelControl1
            // 
            this.labelControl1.AutoSizeMode = LabelAutoSizeMode.Vertical;
            this.labelControl1.Location = new System.Drawing.Point(171, 51);
            this.labelControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(439, 112);
            this.labelControl1.TabIndex = 43;
            this.labelControl1.Text = resources.GetString("labelControl1.Text");
            // 
            // label11
            // 
            this.label11.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label11.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label11.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(179, 169);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(431, 16);
            this.label11.TabIndex = 29;
            this.label11.Text = "Required only if the server has not been configured before";
            // 
            // label10
            // 
            this.label10.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label10.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label10.Location = new System.Drawing.Point(199, 185);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(411, 16);
            this.label10.TabIndex = 37;
            this.label10.Text = "Set Administrator Login";
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox4.Image")));
            this.pictureBox4.Location = new System.Drawing.Point(179, 185);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(16, 16);
            this.pictureBox4.TabIndex = 32;
            this.pictureBox4.TabStop = false;
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label8.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label8.Location = new System.Drawing.Point(199, 236);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(411, 16);
            this.label8.TabIndex = 35;
            this.label8.Text = "Set Resources";
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label6.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(179, 216);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(581, 16);
            this.label6.TabIndex = 28;
            this.label6.Text = "Optional";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::Scheduler.Properties.Resources.bullet_ball_glass_green;
            this.pictureBox2.InitialImage = global::Scheduler.Properties.Resources.bullet_ball_glass_green;
            this.pictureBox2.Location = new System.Drawing.Point(179, 236);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(16, 16);
            this.pictureBox2.TabIndex = 34;
            this.pictureBox2.TabStop = false;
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
            this.wizardPageFinish.CloseFromBack += new PageEventHandler(this.wizardPageFinish_CloseFromBack);
            this.wizardPageFinish.CloseFromNext += new PageEventHandler(this.wizardPageFinish_CloseFromNext);
            // 
            // infoContainer2
            // 
            this.infoContainer2.BackColor = System.Drawing.Color.White;
            this.infoContainer2.Controls.Add(this.checkHideWizard);
            this.infoContainer2.Controls.Add(this.labelFinishFooter);
            this.infoContainer2.Image = global::Scheduler.Properties.Resources.banner_wizard;
            this.infoContainer2.Location = new System.Drawing.Point(-2, 0);
            this.infoContainer2.Name = "infoContainer2";
            this.infoContainer2.PageTitle = "Congratulations, you are now ready to begin using {0}.";
            this.infoContainer2.Size = new System.Drawing.Size(622, 383);
            this.infoContainer2.TabIndex = 2;
            // 
            // checkHideWizard
            // 
            this.checkHideWizard.EditValue = true;
            this.checkHideWizard.Location = new System.Drawing.Point(173, 103);
            this.checkHideWizard.Name = "checkHideWizard";
            this.checkHideWizard.Properties.Caption = "Don't show this wizard again at next startup.";
            this.checkHideWizard.Size = new System.Drawing.Size(413, 20);
            this.checkHideWizard.TabIndex = 44;
            this.checkHideWizard.Visible = false;
            // 
            // labelFinishFooter
            // 
            this.labelFinishFooter.AutoSizeMode = LabelAutoSizeMode.Vertical;
            this.labelFinishFooter.Location = new System.Drawing.Point(173, 342);
            this.labelFinishFooter.LookAndFeel.UseDefaultLookAndFeel = false;
            this.labelFinishFooter.Name = "labelFinishFooter";
            this.labelFinishFooter.Size = new System.Drawing.Size(439, 32);
            this.labelFinishFooter.TabIndex = 43;
            this.labelFinishFooter.Text = "Click 'Finish' to save all the configuration changes you have made and go to the {0} application.";
            // 
            // wizardPageEmployee
            // 
            this.wizardPageEmployee.AutoScroll = true;
            this.wizardPageEmployee.Controls.Add(this.groupControl5);
            this.wizardPageEmployee.Controls.Add(this.labelControl15);
            this.wizardPageEmployee.Controls.Add(this.header7);
            this.wizardPageEmployee.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizardPageEmployee.IsFinishPage = false;
            this.wizardPageEmployee.Location = new System.Drawing.Point(0, 0);
            this.wizardPageEmployee.Name = "wizardPageEmployee";
            this.wizardPageEmployee.Size = new System.Drawing.Size(622, 383);
            this.wizardPageEmployee.TabIndex = 11;
            this.wizardPageEmployee.CloseFromBack += new PageEventHandler(this.wizardPageEmployee_CloseFromBack);
            this.wizardPageEmployee.CloseFromNext += new PageEventHandler(this.wizardPageEmployee_CloseFromNext);
            this.wizardPageEmployee.ShowFromBack += new System.EventHandler(this.wizardPageEmployee_ShowFromBack);
            this.wizardPageEmployee.ShowFromNext += new System.EventHandler(this.wizardPageEmployee_ShowFromNext);
            // 
            // groupControl5
            // 
            this.groupControl5.Controls.Add(resource_lastnameLabel);
            this.groupControl5.Controls.Add(this.txtLastName);
            this.groupControl5.Controls.Add(resource_firstnameLabel);
            this.groupControl5.Controls.Add(this.txtFirstName);
            this.groupControl5.Controls.Add(resource_nameLabel);
            this.groupControl5.Controls.Add(this.txtDisplayName);
            this.groupControl5.Controls.Add(this.dataNavigator1);
            this.groupControl5.Location = new System.Drawing.Point(10, 154);
            this.groupControl5.Name = "groupControl5";
            this.groupControl5.Size = new System.Drawing.Size(600, 212);
            this.groupControl5.TabIndex = 59;
            this.groupControl5.Text = "Required Resources Fields";
            // 
            // txtLastName
            // 
            this.txtLastName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.resourceBindingSource, "resource_lastname", true));
            this.txtLastName.Location = new System.Drawing.Point(107, 93);
            this.txtLastName.Name = "txtLastName";
            this.txtLastName.Size = new System.Drawing.Size(162, 24);
            this.txtLastName.TabIndex = 61;
            // 
            // txtFirstName
            // 
            this.txtFirstName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.resourceBindingSource, "resource_firstname", true));
            this.txtFirstName.Location = new System.Drawing.Point(107, 66);
            this.txtFirstName.Name = "txtFirstName";
            this.txtFirstName.Size = new System.Drawing.Size(162, 24);
            this.txtFirstName.TabIndex = 60;
            // 
            // txtDisplayName
            // 
            this.txtDisplayName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.resourceBindingSource, "resource_name", true));
            this.txtDisplayName.Location = new System.Drawing.Point(107, 39);
            this.txtDisplayName.Name = "txtDisplayName";
            this.txtDisplayName.Size = new System.Drawing.Size(162, 24);
            this.txtDisplayName.TabIndex = 59;
            // 
            // dataNavigator1
            // 
            this.dataNavigator1.Buttons.CancelEdit.Enabled = false;
            this.dataNavigator1.Buttons.CancelEdit.Visible = false;
            this.dataNavigator1.Buttons.EndEdit.Enabled = false;
            this.dataNavigator1.Buttons.EndEdit.Visible = false;
            this.dataNavigator1.DataSource = this.resourceBindingSource;
            this.dataNavigator1.Location = new System.Drawing.Point(0, 188);
            this.dataNavigator1.Name = "dataNavigator1";
            this.dataNavigator1.Size = new System.Drawing.Size(269, 24);
            this.dataNavigator1.TabIndex = 58;
            this.dataNavigator1.Text = "dataNavigator1";
            this.dataNavigator1.TextLocation = NavigatorButtonsTextLocation.End;
            this.dataNavigator1.ButtonClick += new NavigatorButtonClickEventHandler(this.dataNavigator1_ButtonClick);
            // 
            // labelControl15
            // 
            this.labelControl15.AutoSizeMode = LabelAutoSizeMode.Vertical;
            this.labelControl15.Location = new System.Drawing.Point(10, 79);
            this.labelControl15.LookAndFeel.UseDefaultLookAndFeel = false;
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Size = new System.Drawing.Size(600, 48);
            this.labelControl15.TabIndex = 51;
            this.labelControl15.Text = resources.GetString("labelControl15.Text");
            // 
            // header7
            // 
            this.header7.BackColor = System.Drawing.SystemColors.Control;
            this.header7.CausesValidation = false;
            this.header7.Description = "This page allows you to add resources";
            this.header7.Image = global::Scheduler.Properties.Resources.Resources321;
            this.header7.Location = new System.Drawing.Point(0, 0);
            this.header7.Name = "header7";
            this.header7.Size = new System.Drawing.Size(622, 64);
            this.header7.TabIndex = 50;
            this.header7.Title = "Add Resources";
            // 
            // wizardPageAdminPassword
            // 
            this.wizardPageAdminPassword.Controls.Add(this.ctrlAdminPassword2);
            this.wizardPageAdminPassword.Controls.Add(this.labelControl26);
            this.wizardPageAdminPassword.Controls.Add(this.cmdChangePassword);
            this.wizardPageAdminPassword.Controls.Add(this.labelControl2);
            this.wizardPageAdminPassword.Controls.Add(this.header1);
            this.wizardPageAdminPassword.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizardPageAdminPassword.IsFinishPage = false;
            this.wizardPageAdminPassword.Location = new System.Drawing.Point(0, 0);
            this.wizardPageAdminPassword.Name = "wizardPageAdminPassword";
            this.wizardPageAdminPassword.Size = new System.Drawing.Size(622, 383);
            this.wizardPageAdminPassword.TabIndex = 2;
            this.wizardPageAdminPassword.ShowFromBack += new System.EventHandler(this.wizardPageAdminPassword_ShowFromBack);
            // 
            // ctrlAdminPassword2
            // 
            this.ctrlAdminPassword2.Location = new System.Drawing.Point(10, 171);
            this.ctrlAdminPassword2.Name = "ctrlAdminPassword2";
            this.ctrlAdminPassword2.Size = new System.Drawing.Size(291, 110);
            this.ctrlAdminPassword2.TabIndex = 53;
            this.ctrlAdminPassword2.NewPasswordBlank += new System.ComponentModel.CancelEventHandler(this.ctrlAdminPassword2_NewPasswordBlank);
            this.ctrlAdminPassword2.PasswordChanged += new System.EventHandler(this.ctrlAdminPassword2_PasswordChanged);
            // 
            // labelControl26
            // 
            this.labelControl26.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labelControl26.AutoSizeMode = LabelAutoSizeMode.Vertical;
            this.labelControl26.Location = new System.Drawing.Point(18, 367);
            this.labelControl26.LookAndFeel.UseDefaultLookAndFeel = false;
            this.labelControl26.Name = "labelControl26";
            this.labelControl26.Size = new System.Drawing.Size(592, 16);
            this.labelControl26.TabIndex = 52;
            this.labelControl26.Text = "If you have already set the administrator password you may click 'Next' without changing the password.";
            // 
            // cmdChangePassword
            // 
            this.cmdChangePassword.Location = new System.Drawing.Point(195, 287);
            this.cmdChangePassword.Name = "cmdChangePassword";
            this.cmdChangePassword.Size = new System.Drawing.Size(106, 23);
            this.cmdChangePassword.TabIndex = 51;
            this.cmdChangePassword.Text = "Change Password";
            this.cmdChangePassword.Click += new System.EventHandler(this.cmdChangePassword_Click);
            // 
            // labelControl2
            // 
            this.labelControl2.AutoSizeMode = LabelAutoSizeMode.Vertical;
            this.labelControl2.Location = new System.Drawing.Point(10, 92);
            this.labelControl2.LookAndFeel.UseDefaultLookAndFeel = false;
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(600, 112);
            this.labelControl2.TabIndex = 44;
            this.labelControl2.Text = resources.GetString("labelControl2.Text");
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
            // wizardPageAdministratorLogin
            // 
            this.wizardPageAdministratorLogin.Controls.Add(this.lblAdministratorPasswordStatus);
            this.wizardPageAdministratorLogin.Controls.Add(this.labelControl27);
            this.wizardPageAdministratorLogin.Controls.Add(this.txtPassword);
            this.wizardPageAdministratorLogin.Controls.Add(this.labelControl25);
            this.wizardPageAdministratorLogin.Controls.Add(this.header10);
            this.wizardPageAdministratorLogin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizardPageAdministratorLogin.IsFinishPage = false;
            this.wizardPageAdministratorLogin.Location = new System.Drawing.Point(0, 0);
            this.wizardPageAdministratorLogin.Name = "wizardPageAdministratorLogin";
            this.wizardPageAdministratorLogin.Size = new System.Drawing.Size(622, 383);
            this.wizardPageAdministratorLogin.TabIndex = 14;
            this.wizardPageAdministratorLogin.CloseFromNext += new PageEventHandler(this.wizardPageAdministratorLogin_CloseFromNext);
            this.wizardPageAdministratorLogin.ShowFromBack += new System.EventHandler(this.wizardPageAdministratorLogin_ShowFromBack);
            this.wizardPageAdministratorLogin.ShowFromNext += new System.EventHandler(this.wizardPageAdministratorLogin_ShowFromNext);
            // 
            // lblAdministratorPasswordStatus
            // 
            this.lblAdministratorPasswordStatus.Location = new System.Drawing.Point(26, 356);
            this.lblAdministratorPasswordStatus.Name = "lblAdministratorPasswordStatus";
            this.lblAdministratorPasswordStatus.Size = new System.Drawing.Size(0, 16);
            this.lblAdministratorPasswordStatus.TabIndex = 55;
            // 
            // labelControl27
            // 
            this.labelControl27.Location = new System.Drawing.Point(11, 175);
            this.labelControl27.Name = "labelControl27";
            this.labelControl27.Size = new System.Drawing.Size(136, 16);
            this.labelControl27.TabIndex = 54;
            this.labelControl27.Text = "Administrator Password";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(130, 172);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Properties.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(136, 22);
            this.txtPassword.TabIndex = 53;
            // 
            // labelControl25
            // 
            this.labelControl25.AutoSizeMode = LabelAutoSizeMode.Vertical;
            this.labelControl25.Location = new System.Drawing.Point(10, 110);
            this.labelControl25.LookAndFeel.UseDefaultLookAndFeel = false;
            this.labelControl25.Name = "labelControl25";
            this.labelControl25.Size = new System.Drawing.Size(600, 32);
            this.labelControl25.TabIndex = 52;
            this.labelControl25.Text = resources.GetString("labelControl25.Text");
            // 
            // header10
            // 
            this.header10.BackColor = System.Drawing.SystemColors.Control;
            this.header10.CausesValidation = false;
            this.header10.Description = "This page requests that the administrator password be entered to continue with the wizard.";
            this.header10.Image = global::Scheduler.Properties.Resources.key12;
            this.header10.Location = new System.Drawing.Point(0, 0);
            this.header10.Name = "header10";
            this.header10.Size = new System.Drawing.Size(622, 64);
            this.header10.TabIndex = 2;
            this.header10.Title = "Administrator Login";
            // 
            // wizardPageContinueToConfigure
            // 
            this.wizardPageContinueToConfigure.Controls.Add(this.labelControl23);
            this.wizardPageContinueToConfigure.Controls.Add(this.radioContinueToConfigure);
            this.wizardPageContinueToConfigure.Controls.Add(this.header11);
            this.wizardPageContinueToConfigure.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizardPageContinueToConfigure.IsFinishPage = false;
            this.wizardPageContinueToConfigure.Location = new System.Drawing.Point(0, 0);
            this.wizardPageContinueToConfigure.Name = "wizardPageContinueToConfigure";
            this.wizardPageContinueToConfigure.Size = new System.Drawing.Size(622, 383);
            this.wizardPageContinueToConfigure.TabIndex = 15;
            this.wizardPageContinueToConfigure.CloseFromNext += new PageEventHandler(this.wizardPageContinueToConfigure_CloseFromNext);
            // 
            // labelControl23
            // 
            this.labelControl23.AutoSizeMode = LabelAutoSizeMode.Vertical;
            this.labelControl23.Location = new System.Drawing.Point(10, 123);
            this.labelControl23.LookAndFeel.UseDefaultLookAndFeel = false;
            this.labelControl23.Name = "labelControl23";
            this.labelControl23.Size = new System.Drawing.Size(600, 16);
            this.labelControl23.TabIndex = 53;
            this.labelControl23.Text = "Choose one of the following options:";
            // 
            // radioContinueToConfigure
            // 
            this.radioContinueToConfigure.EditValue = true;
            this.radioContinueToConfigure.Location = new System.Drawing.Point(10, 152);
            this.radioContinueToConfigure.Name = "radioContinueToConfigure";
            this.radioContinueToConfigure.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.radioContinueToConfigure.Properties.Appearance.Options.UseBackColor = true;
            this.radioContinueToConfigure.Properties.Appearance.Options.UseTextOptions = true;
            this.radioContinueToConfigure.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.radioContinueToConfigure.Properties.Items.AddRange(new RadioGroupItem[] {
            new RadioGroupItem(true, "I want to continue running this wizard and proceed to configure server settings (e.g. Add Resources)."),
            new RadioGroupItem(false, "I will be running the Upgrade on the Server and do not need to configure this server."),
            new RadioGroupItem(false, "I have previously configured this server and would like to skip this wizard.")});
            this.radioContinueToConfigure.Size = new System.Drawing.Size(600, 83);
            this.radioContinueToConfigure.TabIndex = 52;
            // 
            // header11
            // 
            this.header11.BackColor = System.Drawing.SystemColors.Control;
            this.header11.CausesValidation = false;
            this.header11.Description = "This page allows you to proceed and configure the server you have just connected to or end the wizard and run the application.";
            this.header11.Image = global::Scheduler.Properties.Resources.signpost;
            this.header11.Location = new System.Drawing.Point(0, 0);
            this.header11.Name = "header11";
            this.header11.Size = new System.Drawing.Size(622, 64);
            this.header11.TabIndex = 51;
            this.header11.Title = "Configuration Wizard Options";
            // 
            // employee_employeefirstnameTextEdit
            // 
            this.employee_employeefirstnameTextEdit.Location = new System.Drawing.Point(260, 169);
            this.employee_employeefirstnameTextEdit.Name = "employee_employeefirstnameTextEdit";
            this.employee_employeefirstnameTextEdit.Size = new System.Drawing.Size(100, 22);
            this.employee_employeefirstnameTextEdit.TabIndex = 10;
            // 
            // frmDataConfigurationWizard
            // 
            this.ClientSize = new System.Drawing.Size(624, 432);
            this.Controls.Add(this.wizard1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmDataConfigurationWizard";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Configuration Wizard";
            this.Load += new System.EventHandler(this.frmDataConfigurationWizard_Load);
            ((System.ComponentModel.ISupportInitialize)(this.resourceBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.schedulerDataSetUnfiltered)).EndInit();
            this.wizard1.ResumeLayout(false);
            this.wizard1.PerformLayout();
            this.wizardPageInformation.ResumeLayout(false);
            this.infoContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.wizardPageFinish.ResumeLayout(false);
            this.infoContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkHideWizard.Properties)).EndInit();
            this.wizardPageEmployee.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl5)).EndInit();
            this.groupControl5.ResumeLayout(false);
            this.groupControl5.PerformLayout();
            this.wizardPageAdminPassword.ResumeLayout(false);
            this.wizardPageAdministratorLogin.ResumeLayout(false);
            this.wizardPageAdministratorLogin.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).EndInit();
            this.wizardPageContinueToConfigure.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radioContinueToConfigure.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.employee_employeefirstnameTextEdit.Properties)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
