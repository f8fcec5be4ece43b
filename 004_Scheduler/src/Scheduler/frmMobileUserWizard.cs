/*
 * Runs a wizard that either adds a blank user row or loads a chosen existing user, lets it be
 * edited, saves it, and then shows mobile login details. Lookup lists for resources, groups and
 * users are filled into schedulerDataSet when the form loads. The user being edited lives in a
 * separate SchedulerDataSetUserModify, reached through UserModifyBindingSource. The page handlers
 * steer navigation by setting e.Page, so the new-user and existing-user paths share one edit page
 * and one finish page.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using Valrovio.VisualFramework.Components;
using System.Data.SqlClient;
using Valrovio.VisualFramework.Controls;
using Valrovio.VisualFramework.Controls.Wizard;
using Valrovio.Framework.Diagnostics;
using Valrovio.Framework.Database;

namespace Scheduler
{
    public partial class frmMobileUserWizard : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Assigned only in the Load handler, so the catch block in Save needs Load to have run
        /// first.
        /// </summary>
        Logger logger;
        private ConnectionManager _connectionmanager;
        /// <summary>
        /// Holds the unformatted "{0} Account: {1}" template; the finish page formats from this
        /// copy each time it is shown, because the label's own text loses its placeholders after
        /// the first format.
        /// </summary>
        private string _accountnamelabeltext;
        private string _usernamelabeltext;

        WizardPage wizardPageLast;

        public frmMobileUserWizard(ConnectionManager connectionManager)
        {
            this.InitializeComponent();
            _connectionmanager = connectionManager;

            // Captured before anything formats these labels, so the originals with placeholders
            // are kept.
            _accountnamelabeltext = lblAccount.Text;
            _usernamelabeltext = lblUserName.Text;

            
            // Each adapter is prepared here, before the Load handler calls Fill on it.
            this.userTableAdapter.InitializeGlobals();
            this.UserTableAdapterUserModify.InitializeGlobals();
            this.groupTableAdapter.InitializeGlobals();
            this.resourceTableAdapter.InitializeGlobals();
          
            //update welcome label with the name of the application
            this.infoContainer1.PageTitle = string.Format(this.infoContainer1.PageTitle, Globals.Gl.Get("APP.NAMENOVERSION"));
            this.infoContainer2.PageTitle = string.Format(this.infoContainer2.PageTitle, Globals.Gl.Get("APP.NAMENOVERSION"));

            // string.Format returns text that has no {0} placeholder unchanged.
            this.labelFinishFooter.Text = string.Format(this.labelFinishFooter.Text, Globals.Gl.Get("APP.NAMENOVERSION"));
            this.labelControl1.Text = string.Format(this.labelControl1.Text, Globals.Gl.Get("APP.NAMENOVERSION")); 

            InitialializeValidationControl();
        }

        /// <summary>
        /// One IsNotBlank rule object is shared by four editors; lookUpEditResource gets no rule,
        /// so the default resource may stay empty. The provider is in Manual mode, so these rules
        /// run only when Validate is called.
        /// </summary>
        private void InitialializeValidationControl()
        {
            ConditionValidationRule ruleRequincoming_number = new ConditionValidationRule();
            ruleRequincoming_number.ConditionOperator = ConditionOperator.IsNotBlank;
            ruleRequincoming_number.ErrorText = "Value cannot be empty.";
            dxValidationProvider1.SetValidationRule(txtDisplayName, ruleRequincoming_number);
            dxValidationProvider1.SetValidationRule(txtPassword, ruleRequincoming_number);
            dxValidationProvider1.SetValidationRule(lookUpEditGroup, ruleRequincoming_number);
            dxValidationProvider1.SetValidationRule(timeZoneLookupEdit1, ruleRequincoming_number);
        }

        private void frmDataConfigurationWizard_Load(object sender, EventArgs e)
        {
            this.resourceTableAdapter.Fill(this.schedulerDataSet.resource);
            this.groupTableAdapter.Fill(this.schedulerDataSet.group);
            this.userTableAdapter.Fill(this.schedulerDataSet.user);

            logger = new Logger(Assembly.GetExecutingAssembly().GetModules()[0].Name, Globals.Gl.Get("ERRORLOGGER.SMTPSERVER"), Globals.Gl.Get("ERRORLOGGER.REPORTTOEMAIL"), Globals.Gl.Get("ERRORLOGGER.REPORTFROMEMAIL"), LogType.FILE);
        }
 
        private void RefreshNextButtonOnExistingUserPage()
        {
            // A value cleared with the Delete button becomes null here, which disables Next again.
            if (lookUpEditExistingUsers.EditValue == null)
                wizardMobileUsers.NextEnabled = false;
            else
                wizardMobileUsers.NextEnabled = true;
        }

        private void wizardPageFinish_CloseFromBack(object sender, PageEventArgs e)
        {
           
        }

        private void wizardPageFinish_CloseFromNext(object sender, PageEventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Save the data
        /// </summary>
        /// <returns>True if save was successfull, False otherwise</returns>
        private Boolean Save()
        {
            // Any exception from committing or updating is logged and reported as false, which
            // keeps the wizard on the edit page.
            try
            {
                if (this.Validate())
                {
                    // Commits the pending edit, including a row started by AddNew, into the table;
                    // until then GetChanges would not report it.
                    this.UserModifyBindingSource.EndEdit();

                    
                    //save changes to user, if necessary
                    if (SchedulerDataSetUserModify.user.GetChanges() != null)
                        this.UserTableAdapterUserModify.Update(SchedulerDataSetUserModify.user);
                }
            }
            catch (Exception ex)
            {
                logger.SetPrompt(false, "");
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, LogType.DATABASE, EventType.Details);

                return false;
            }
            return true;
        }

        private void wizard1_CloseFromCancel(object sender, CancelEventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void lookUpEditExistingUsers_EditValueChanged(object sender, EventArgs e)
        {
            RefreshNextButtonOnExistingUserPage();
        }

        private void wizardPageNewOrExistingUser_CloseFromNext(object sender, PageEventArgs e)
        {
            // Index 0 is the "create a new mobile user" item. Clearing the existing-user selection
            // marks the new-user path, which the edit page's Back handler checks.
            if (radioNewOrExistingUser.SelectedIndex == 0)
            {
                lookUpEditExistingUsers.EditValue = null;
                UserModifyBindingSource.AddNew();
                e.Page = this.wizardPageCreateOrModifyUser;
            }
            else
                e.Page = this.wizardPageExistingUsers;
        }

        private void RefreshUserFieldsOnExistingUser()
        {
            if (lookUpEditExistingUsers.EditValue != null)
            {
                // Builds a parameterized select for only the chosen id. The cast expects
                // user_user_id, the lookup's ValueMember, to be an Int32.
                this.UserTableAdapterUserModify.SetSelectCommand(DatabaseLookup.SqlCommandWithParameters("*", "[user]", "user_user_id = @userid", Globals.Gl.ConnectionString,
                    new SqlParameter[] { new SqlParameter("userid", (Int32)lookUpEditExistingUsers.EditValue) }));
                this.UserTableAdapterUserModify.Fill(this.SchedulerDataSetUserModify.user);
            }
        }

        private void wizardPageExistingUsers_CloseFromNext(object sender, PageEventArgs e)
        {
            // e.Page is left unchanged, so the wizard moves on in page order to the edit page.
            RefreshUserFieldsOnExistingUser();
        }

        private void wizardPageExistingUsers_ShowFromNext(object sender, EventArgs e)
        {
            RefreshNextButtonOnExistingUserPage();
        }

        private void wizardPageCreateOrModifyUser_CloseFromBack(object sender, PageEventArgs e)
        {
            // Discards the uncommitted edit, including an unsaved AddNew row, so going Back leaves
            // no half-made user.
            UserModifyBindingSource.CancelEdit();  
            
            // A null selection means the new-user path, so Back skips the existing-users page and
            // returns to the choice page.
            if (lookUpEditExistingUsers.EditValue == null)
                e.Page = this.wizardPageNewOrExistingUser;
        }

        private void wizardPageCreateOrModifyUser_CloseFromNext(object sender, PageEventArgs e)
        {
            // Pointing e.Page at the current page keeps the wizard there, so the user can correct
            // the fields.
            if (!this.dxValidationProvider1.Validate())
                e.Page = this.wizardPageCreateOrModifyUser;
            else if (!Save())
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(this, "The user could not be saved.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                e.Page = this.wizardPageCreateOrModifyUser;
            }
        }

        private void wizardPageFinish_ShowFromNext(object sender, EventArgs e)
        {
            // For example, the template "{0} Account: {1}" is filled with the application name and
            // the connection manager's account name.
            lblAccount.Text = string.Format(_accountnamelabeltext, Globals.Gl.Get("APP.NAMENOVERSION"), _connectionmanager.AccountName);
            // txtDisplayName is bound to user_username, so the finish page shows the name that was
            // just saved.
            lblUserName.Text = string.Format(_usernamelabeltext, txtDisplayName.Text);
        }


    }
}
