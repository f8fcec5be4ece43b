/*
 * Runs a multi-page registration wizard. The user picks "new", "registered" or
 * "donotwishtoregister" on the options page, and NextClick/PrevClick reroute between pages based
 * on that choice. New users fill in the account page, which is checked by two validation
 * providers; at Finish their details are posted to the registration site, and a locally generated
 * GUID becomes the customer id. Registered users log in instead, and the GUID the server returns
 * becomes the customer id. For either online choice, FinishClick then uploads any stored license
 * keys with that id and the remembered password. After that, and always for the decline choice, it
 * writes DisableUserRegistration=true to the database settings.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Management;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Diagnostics;
using System.Collections.Specialized;
using DevExpress.XtraEditors;
using Valrovio.Framework.Configuration;
using DevExpress.XtraWizard;
using DevExpress.XtraEditors.DXErrorProvider;
using Valrovio.Framework.Diagnostics;
using System.Net.Sockets;
using System.Net;

namespace Valrovio.VisualFramework.Forms
{
    /// <summary>
    /// Form to gather user registration form.  Typically opened from Administrator menu only.
    /// </summary>
    public partial class frmUserRegistrationWizard : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Used by MachineHasInternet and SubmitNewRegistrationToWeb; the other methods log through
        /// the static Logger methods instead.
        /// </summary>
        Valrovio.Framework.Diagnostics.Logger logger;
        /// <summary>
        /// Password sent with the key upload. It is set only after a successful registration post
        /// or a successful login, and stays empty until one of those happens.
        /// </summary>
        private string m_Password = string.Empty;
        /// <summary>
        /// Configuration source for the registration site, the logger's mail settings and APP.NAME,
        /// and it is passed to registrationManager1.Verify.
        /// </summary>
        private IGlobalConfiguration gl;
        /// <summary>
        /// Database-backed settings store, read and written under the keys RegistrationKey, Devices
        /// and DisableUserRegistration.
        /// </summary>
        private DBAppSettings dbappsettings;

        /// <summary>
        /// The registration site; the configuration's "REGISTRATION.SITE" (scheme://host:port) points the
        /// wizard at another one.
        /// </summary>
        private Uri RegistrationSite => new Uri(gl["REGISTRATION.SITE"] ?? "https://www.valrovio.example");

        /// <summary>
        /// InitializeComponent runs first so the controls exist before anything else touches them.
        /// globalconfiguration must be non-null, because ConnectionStringValue and the indexer are
        /// read straight away.
        /// </summary>
        public frmUserRegistrationWizard(IGlobalConfiguration globalconfiguration)
        {
            InitializeComponent();
            gl = globalconfiguration;
            dbappsettings = new DBAppSettings(gl.ConnectionStringValue);
            logger = new Logger(System.Reflection.Assembly.GetExecutingAssembly().GetModules()[0].Name, gl["ERRORLOGGER.SMTPSERVER"], gl["ERRORLOGGER.REPORTTOEMAIL"], gl["ERRORLOGGER.REPORTFROMEMAIL"], Valrovio.Framework.Diagnostics.LogType.Both);
        }

        /// <summary>
        /// Builds the same configuration, settings and logger state as the other constructor.
        /// </summary>
        public frmUserRegistrationWizard(IGlobalConfiguration globalconfiguration, string ApplicationName)
        {
            InitializeComponent();
            gl = globalconfiguration;
            dbappsettings = new DBAppSettings(gl.ConnectionStringValue);
            logger = new Logger(System.Reflection.Assembly.GetExecutingAssembly().GetModules()[0].Name, gl["ERRORLOGGER.SMTPSERVER"], gl["ERRORLOGGER.REPORTTOEMAIL"], gl["ERRORLOGGER.REPORTFROMEMAIL"], Valrovio.Framework.Diagnostics.LogType.Both);
        }

        /// <summary>
        /// Clearing both checkboxes first means an earlier acceptance does not carry over when the
        /// user leaves the decline option and comes back. The disclaimer group is shown only for
        /// the decline values, and then Next is re-evaluated.
        /// </summary>
        private void radioGroupUserRegistration_EditValueChanged(object sender, EventArgs e)
        {
            ClearDisclaimers();
            if ((radioGroupUserRegistration.EditValue.ToString() == "donotwishtoregister") || (radioGroupUserRegistration.EditValue.ToString() == "trialdonotwish"))
                groupControlLegalDisclaimer.Visible = true;
            else
                groupControlLegalDisclaimer.Visible = false;
            RefreshUserRegistrationNextEnableStatus();
        }

        private void ClearDisclaimers()
        {
            checkEditFreeOnlineSupportDisclaimer.Checked = false;
            checkEditReissueDisclaimer.Checked = false;
        }

        private void wizardPageUserRegistrationOptions_Click(object sender, EventArgs e)
        {

        }

        

        private void radioGroupUserRegistration_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void wizardControl1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Next starts disabled (the designer also sets AllowNext false). It is enabled for any
        /// non-decline choice, or for decline only when both disclaimers are ticked. Example:
        /// decline with one box ticked leaves Next disabled.
        /// </summary>
        private void RefreshUserRegistrationNextEnableStatus()
        {
            wizardPageUserRegistrationOptions.AllowNext = false;
            if (radioGroupUserRegistration.EditValue.ToString() == "donotwishtoregister")
            {
                if (checkEditFreeOnlineSupportDisclaimer.Checked && checkEditReissueDisclaimer.Checked)
                    wizardPageUserRegistrationOptions.AllowNext = true;
            }
            else
                wizardPageUserRegistrationOptions.AllowNext = true;
        }
        /// <summary>
        /// Each disclaimer toggle re-evaluates whether Next is allowed.
        /// </summary>
        private void checkEditReissueDisclaimer_CheckedChanged(object sender, EventArgs e)
        {
            RefreshUserRegistrationNextEnableStatus();
        }

        private void checkEditFreeOnlineSupportDisclaimer_CheckedChanged(object sender, EventArgs e)
        {
            RefreshUserRegistrationNextEnableStatus();
        }

        private void groupControlLegalDisclaimer_Paint(object sender, PaintEventArgs e)
        {

        }

        private void wizardPageUserRegistrationOptions_PageCommit(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Setting e.Handled suppresses the control's default move to the next page in Pages order
        /// (welcome, options, create account, request info, login, save keys, completion). Every
        /// handled branch either sets SelectedPage itself or keeps the user on the current page.
        /// </summary>
        private void wizardControl1_NextClick(object sender, WizardCommandButtonClickEventArgs e)
        {
            if (wizardControl1.SelectedPage == wizardPageUserRegistrationOptions)
            {
                // The connection check applies only to the online choices. On failure the red
                // label appears and the user stays on the options page.
                if((!MachineHasInternet())&&(radioGroupUserRegistration.EditValue.ToString()!="donotwishtoregister"))
                {
                    lblNoInternetFound.Show();
                    e.Handled = true;
                    return;
                }
                if (radioGroupUserRegistration.EditValue.ToString() == "donotwishtoregister")
                {
                    wizardControl1.SelectedPage = completionWizardPage1;
                    e.Handled = true;
                    return;
                }
                // "new" is not handled here, so the default order moves on to the create-account
                // page.
                if (radioGroupUserRegistration.EditValue.ToString() == "registered")
                {
                    wizardControl1.SelectedPage = wizardPageUserLogin;
                    e.Handled = true;
                    return;
                }
            }
            else if (wizardControl1.SelectedPage == wizardPageCreateUserAccount)
            {
                // The blank-field provider covers twelve editors; Phone and Address2 have no rule.
                // It runs before the confirmation provider, so missing fields are reported first.
                // The confirmation check then compares against txtPassword case-sensitively.
                if (!dxValidationProviderCreateAccountBlankFields.Validate())
                {
                    e.Handled = true;
                    return;
                }
                if (!dxValidationProviderPasswordConfirmation.Validate())
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (wizardControl1.SelectedPage == wizardPageUserLogin)
            {
                // Every outcome is handled. Success jumps straight to the save-keys page, past
                // request info. A rejected login shows the invalid-credentials text. Any exception
                // shows the connection message.
                try
                {
                    lblInvalidLoginMessage.Hide();
                    if (LoginRegisteredUser(txtRegisteredUsername.Text, txtRegisteredPassword.Text))
                    {
                        e.Handled = true;
                        wizardControl1.SelectedPage = wizardPageSaveKeysOnline;
                    }
                    else
                    {
                        e.Handled = true;
                        lblInvalidLoginMessage.Text = "Invalid Username or Password.";
                        lblInvalidLoginMessage.Show();
                    }
                }
                catch (System.Exception)
                {
                    //timeout of service or resource
                    e.Handled = true;
                    lblInvalidLoginMessage.Text = "Could not connect to the registration server.\nPlease make sure your computer is connected to the internet.";
                    lblInvalidLoginMessage.Show();
                }
            }
            else if (wizardControl1.SelectedPage == wizardPageRequestInformation)
            {
                // Without this step the default order would go on to the login page, which new
                // users do not need.
                wizardControl1.SelectedPage = wizardPageSaveKeysOnline;
                e.Handled = true;
            }
        }

        /// <summary>
        /// Mirrors the NextClick reroutes. From save keys with "new", Back returns to request info
        /// rather than login. With decline, Back from any later page returns to options. With
        /// "registered", Back goes from completion to login and otherwise to options. Unhandled
        /// cases, such as save keys with "registered", fall back to the previous page in Pages
        /// order, here login.
        /// </summary>
        private void wizardControl1_PrevClick(object sender, WizardCommandButtonClickEventArgs e)
        {
            if (wizardControl1.SelectedPage != wizardPageUserRegistrationOptions)
            {
                if (wizardControl1.SelectedPage == wizardPageSaveKeysOnline)
                {
                    if (radioGroupUserRegistration.EditValue.ToString() == "new")
                    {
                        wizardControl1.SelectedPage = wizardPageRequestInformation;
                        e.Handled = true;
                        return;
                    }
                }
                else if (radioGroupUserRegistration.EditValue.ToString() == "donotwishtoregister")
                {
                    wizardControl1.SelectedPage = wizardPageUserRegistrationOptions;
                    e.Handled = true;
                    return;
                }
                else if (radioGroupUserRegistration.EditValue.ToString() == "registered")
                {
                    if (wizardControl1.SelectedPage == completionWizardPage1)
                    {
                        wizardControl1.SelectedPage = wizardPageUserLogin;
                        e.Handled = true;
                        return;
                    }
                    else
                    {
                        wizardControl1.SelectedPage = wizardPageUserRegistrationOptions;
                        e.Handled = true;
                        return;
                    }
                }
            }
        }

        private void frmUserRegistrationWizard_Load(object sender, EventArgs e)
        {

        }
        private bool MachineHasInternet()
        {
            try
            {
                TcpClient client = new TcpClient(RegistrationSite.Host, RegistrationSite.IsDefaultPort ? 80 : RegistrationSite.Port);
                client.Close();
                return true;
            }
            catch (Exception ex)
            {
                logger.SetPrompt(false, "");
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message);
                logger.Send("Could not connect to the Internet to submit user registration.", Valrovio.Framework.Diagnostics.LogType.EventLog, Valrovio.Framework.Diagnostics.EventType.Application_Event);
                return false;
            }
        }

        /// <summary>
        /// Posts the account page fields, the three request-info checkboxes as "1" or "0", and
        /// Application (only when APP.NAME is non-empty) to /registration/userregistration.aspx.
        /// The returned customer id is the GUID generated here, not anything read from the
        /// response. Any failure is logged and rethrown as a generic exception.
        /// </summary>
        public string SubmitNewRegistrationToWeb()
        {
            logger.Send("Contacting registration server...", Valrovio.Framework.Diagnostics.LogType.EventLog, Valrovio.Framework.Diagnostics.EventType.Application_Event);
            NameValueCollection nvc = new NameValueCollection();
            string custid = string.Empty;
            try
            {
                custid = System.Guid.NewGuid().ToString();
                nvc.Add("CustomerId", custid);
                nvc.Add("Company", txtCompanyName.Text);
                nvc.Add("FirstName", txtFirstName.Text);
                nvc.Add("LastName", txtLastName.Text);
                nvc.Add("Email", txtEmailAddress.Text);
                nvc.Add("Password", txtPassword.Text);
                nvc.Add("Address1", txtAddress.Text);
                nvc.Add("Address2", txtAddress2.Text);
                nvc.Add("City", txtCity.Text);
                nvc.Add("State", txtState.Text);
                nvc.Add("PostalCode", txtPostalCode.Text);
                nvc.Add("WherePurchased", txtWherePurchased.Text);
                nvc.Add("HearAboutSoftware", txtHearAboutSoftware.Text);
                nvc.Add("ExtraLicenseInfo", checkAdditionalLicenses.Checked ? "1" : "0");
                nvc.Add("PhoneSupportInfo", checkPhoneSupport.Checked ? "1" : "0");
                nvc.Add("UpgradeProtectionInfo", checkUpgradeProtection.Checked ? "1" : "0");
                nvc.Add("Phone", txtPhone.Text);
                if (!string.IsNullOrEmpty(gl["APP.NAME"]))
                {
                    nvc.Add("Application", gl["APP.NAME"]);
                }
                WebClient webClient = new WebClient();
                byte[] responsebytes = webClient.UploadValues(new Uri(RegistrationSite, "/registration/userregistration.aspx"), "POST", nvc);
                // The password is remembered only once the upload returns, so a failed post leaves
                // m_Password as it was.
                m_Password = txtPassword.Text;
                logger.Send("Registration information successfully sent.", Valrovio.Framework.Diagnostics.LogType.EventLog, Valrovio.Framework.Diagnostics.EventType.Application_Event);
            }
            catch (Exception ex)
            {
                Valrovio.Framework.Diagnostics.Logger.PostToWebAndEventLog(EventLogEntryType.Warning, "Registration information failed to send.");
                Valrovio.Framework.Diagnostics.Logger.PostToWebAndEventLog(EventLogEntryType.Warning, ex);
                throw new Exception("Could not submit user registration data");
            }
            return custid;
        }

        /// <summary>
        /// Setting e.Cancel keeps the wizard open with a changed completion text, so clicking
        /// Submit again retries. Registration and key upload must both succeed before the setting
        /// at the end is written.
        /// </summary>
        private void wizardControl1_FinishClick(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (radioGroupUserRegistration.EditValue.ToString() != "donotwishtoregister")
            {
                if (radioGroupUserRegistration.EditValue.ToString() == "new")
                {
                    try
                    {
                        // m_NewCustomerId caches the id after the first successful post. A retry
                        // after a failed key upload therefore does not register the account a
                        // second time.
                        if (string.IsNullOrEmpty(m_NewCustomerId))
                            m_NewCustomerId = SubmitNewRegistrationToWeb();
                        m_CustomerId = m_NewCustomerId;
                    }
                    catch (Exception)
                    {
                        e.Cancel = true;
                        completionWizardPage1.FinishText = "Could not reach the Valrovio registration server. Please make sure your computer is connected to the Internet.\nOnce an Internet connection has been established, you can retry by keeping this window open and clicking 'Finish'.";
                        return;
                    }
                }
                try
                {
                    // Runs for both "new" and "registered". For "registered", m_CustomerId and
                    // m_Password come from LoginRegisteredUser.
                    SubmitLicenseKeys(m_CustomerId, m_Password);
                }
                catch (Exception)
                {
                    e.Cancel = true;
                    completionWizardPage1.FinishText = "There was an error either retrieving data from your server or in reaching the Valrovio registration server. Please make sure your computer is connected to the Network and Internet.\nOnce an Network and Internet connection has been established, you can retry by keeping this window open and clicking 'Finish'.";
                    return;
                }
            }
            try
            {
                // Reached directly for decline, or after both online steps succeed. A failure here
                // is only logged and does not stop the wizard from closing.
                dbappsettings.SaveSetting("DisableUserRegistration", "true");
            }
            catch (Exception ex)
            {
                Logger.PostToWebAndEventLog(EventLogEntryType.Error, ex);
            }
        }

        /// <summary>
        /// Does nothing when no RegistrationKey setting is stored, so Finish can succeed with no
        /// keys. Otherwise it posts the customer id, the stored encoded key string and the password
        /// to /registration/submitkeys.aspx. Failures are logged and rethrown as a generic
        /// exception, which FinishClick turns into a retry prompt.
        /// </summary>
        private void SubmitLicenseKeys(string CustomerId, string Password)
        {
            try
            {
                if (!string.IsNullOrEmpty(dbappsettings.GetSetting("RegistrationKey", "")))
                {
                    Valrovio.Framework.Diagnostics.Logger.PostToEventLog(EventLogEntryType.Information, "Contacting registration server to submit keys...");
                    NameValueCollection nvc = new NameValueCollection();
                    nvc.Add("CustomerId", CustomerId);
                    nvc.Add("RegistrationKeys", dbappsettings.GetSetting("RegistrationKey", ""));
                    nvc.Add("Password", Password);
                    WebClient webClient = new WebClient();
                    byte[] responsebytes = webClient.UploadValues(new Uri(RegistrationSite, "/registration/submitkeys.aspx"), "POST", nvc);
                    Valrovio.Framework.Diagnostics.Logger.PostToEventLog(EventLogEntryType.Information, "Registration information successfully sent.");
                }
            }
            catch (Exception ex)
            {
                Valrovio.Framework.Diagnostics.Logger.PostToWebAndEventLog(EventLogEntryType.Warning, ex);
                throw new Exception("Could not submit key data");
            }
        }

        /// <summary>
        /// Customer id used for the key upload. It is set from the login response or copied from
        /// m_NewCustomerId.
        /// </summary>
        private string m_CustomerId;
        /// <summary>
        /// Set at most once per form instance, after the first successful registration post.
        /// </summary>
        private string m_NewCustomerId;

        /// <summary>
        /// Reads the two login text boxes directly. If either is empty or whitespace, it returns
        /// false without any network call. Otherwise it posts the credentials to
        /// /registration/userlogin.aspx and decodes the trimmed ASCII response. Network exceptions
        /// are logged and rethrown, and NextClick shows them as the connection message.
        /// </summary>
        private bool LoginRegisteredUser(string username, string password)
        {
            username = txtRegisteredUsername.Text;
            password = txtRegisteredPassword.Text;
            if (!string.IsNullOrEmpty(username.Trim()) && !string.IsNullOrEmpty(password.Trim()))
            {
                Valrovio.Framework.Diagnostics.Logger.PostToEventLog(EventLogEntryType.Information, "Contacting registration server to login...");
                NameValueCollection nvc = new NameValueCollection();
                try
                {
                    nvc.Add("username", username);
                    nvc.Add("password", password);
                    WebClient webClient = new WebClient();
                    byte[] responsebytes = webClient.UploadValues(new Uri(RegistrationSite, "/registration/userlogin.aspx"), "POST", nvc);
                    string responsebody = System.Text.Encoding.ASCII.GetString(responsebytes).Trim();
                    try
                    {
                        // A response that does not parse as a GUID, such as a plain error text,
                        // makes the converter throw. The catch then clears the customer id and
                        // reports a failed login. Only a GUID response stores the id and the
                        // password.
                        System.ComponentModel.GuidConverter gc = new GuidConverter();
                        // check if valid guid
                        Guid result = (Guid)gc.ConvertFromString(responsebody);
                    }
                    catch (Exception)
                    {
                        m_CustomerId = string.Empty;
                        return false;
                    }
                    m_CustomerId = responsebody;
                    m_Password = password;
                    Valrovio.Framework.Diagnostics.Logger.PostToEventLog(EventLogEntryType.Information, "Contacting registration server to login finished...");
                    return true;
                }
                catch (Exception ex)
                {
                    Valrovio.Framework.Diagnostics.Logger.PostToWebAndEventLog(EventLogEntryType.Warning, ex);
                    throw ex;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Opens license verification through registrationManager1 with the stored Devices and
        /// RegistrationKey settings. Any exception is shown as a warning box, and the wizard stays
        /// on the current page.
        /// </summary>
        private void btnRegisterLicenseKey_Click(object sender, EventArgs e)
        {
            try
            {
                registrationManager1.Verify(gl, dbappsettings.GetSetting("Devices",""), dbappsettings.GetSetting("RegistrationKey", ""), true);
            }
            catch (Exception)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Could not connect to the Server to retrieve the license keys. Please cancel this wizard, re-connect, and run the wizard again.", "Failed to Connect to Server", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Saves the encoded multi-key registration as RegistrationKey whenever the registration
        /// manager reports a change. SubmitLicenseKeys reads this value at Finish.
        /// </summary>
        private void registrationManager1_RegistrationChanged(object sender, CancelEventArgs e)
        {
            dbappsettings.SaveSetting("RegistrationKey", registrationManager1.LicenseManager.MultiKeyRegistration.Encode());
        }

        private void txtFirstName_EditValueChanged(object sender, EventArgs e)
        {

        }
    }  
}
