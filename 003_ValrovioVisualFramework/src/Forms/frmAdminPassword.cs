/*
 * Hosts ctrlAdminPassword under a one-page ribbon with Save and Close. Save asks the control to
 * store the password. The control raises NewPasswordBlank, which this form cancels when blanks are
 * refused, and PasswordChanged, after which the form re-reads the stored setting to set
 * PasswordResult. Callers read PasswordResult once the form has closed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using Valrovio.Framework.Configuration;
using Valrovio.VisualFramework.Controls;

namespace Valrovio.VisualFramework.Forms
{
    /// <summary>
    /// What frmAdminPassword saved: a password (administrators now log in with it) or a blank one
    /// (no administrator login). None until a password is saved.
    /// </summary>
    public enum PasswordResult { None, SuccessfulAdminLogin, SuccessfulLogin }

    /// <summary>
    /// Sets or changes the administrator password (DBAppSettings "adminpassword") through
    /// ctrlAdminPassword. Works as a dialog (closes with OK after a save) and as an MDI child whose
    /// ribbon and status bar merge into the parent's.
    /// </summary>
    public class frmAdminPassword : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        private IGlobalConfiguration gl;
        private bool m_bAllowBlankPassword;
        private bool m_bShowSuccessMessage;
        /// <summary>
        /// Stays None until PasswordChanged fires, so a form closed without a successful save
        /// reports None.
        /// </summary>
        private PasswordResult m_PasswordResult = PasswordResult.None;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private BarButtonItem barSave;
        private BarButtonItem barClose;
        private BarStaticItem barStatus;
        private ctrlAdminPassword ctrlAdminPassword;

        public PasswordResult PasswordResult { get { return m_PasswordResult; } }

        /// <summary>
        /// By default, blank passwords are allowed and no success message is shown.
        /// </summary>
        public frmAdminPassword(IGlobalConfiguration globalconfiguration) : this(globalconfiguration, true, false)
        {
        }

        public frmAdminPassword(IGlobalConfiguration globalconfiguration, bool AllowBlankPassword) : this(globalconfiguration, AllowBlankPassword, false)
        {
        }

        /// <summary>
        /// AllowBlankPassword false refuses a blank password; ShowSuccessMessage tells the user when
        /// the password has been saved.
        /// </summary>
        public frmAdminPassword(IGlobalConfiguration globalconfiguration, bool AllowBlankPassword, bool ShowSuccessMessage)
        {
            gl = globalconfiguration;
            m_bAllowBlankPassword = AllowBlankPassword;
            m_bShowSuccessMessage = ShowSuccessMessage;
            // Must run before the following lines, because it creates the ribbon and
            // ctrlAdminPassword they use.
            InitializeComponent();
            ribbon.ApplicationIcon = gl.Value["GUI.RIBBONCONTROLICON"] as Bitmap;
            Icon = gl.Value["GUI.FORMICON"] as Icon;
            ctrlAdminPassword.InitializeGlobals(gl);
        }

        /// <summary>
        /// The control is added before the status bar and the ribbon. Docking works in reverse
        /// order of addition, so the bars claim their edges first and the Fill control takes what
        /// remains.
        /// </summary>
        private void InitializeComponent()
        {
            this.ribbon = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.barSave = new BarButtonItem();
            this.barClose = new BarButtonItem();
            this.barStatus = new BarStaticItem();
            this.ctrlAdminPassword = new ctrlAdminPassword();
            DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage = new DevExpress.XtraBars.Ribbon.RibbonPage();
            DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();

            this.barSave.Caption = "Save";
            this.barSave.Name = "barSave";
            this.barSave.ItemClick += new ItemClickEventHandler(this.barSave_ItemClick);
            this.barClose.Caption = "Close";
            this.barClose.Name = "barClose";
            this.barClose.ItemClick += new ItemClickEventHandler(this.barClose_ItemClick);
            this.barStatus.Caption = "Ready";
            this.barStatus.Name = "barStatus";
            ribbonPageGroup.ItemLinks.Add(this.barSave);
            ribbonPageGroup.ItemLinks.Add(this.barClose);
            ribbonPageGroup.Text = "Administrator Password";
            ribbonPage.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] { ribbonPageGroup });
            ribbonPage.Text = "Administrator";
            this.ribbon.Items.AddRange(new BarItem[] { this.barSave, this.barClose, this.barStatus });
            this.ribbon.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] { ribbonPage });
            this.ribbon.SelectedPage = ribbonPage;
            this.ribbon.StatusBar = this.ribbonStatusBar;
            this.ribbonStatusBar.ItemLinks.Add(this.barStatus);
            this.ribbonStatusBar.Ribbon = this.ribbon;

            this.ctrlAdminPassword.Name = "ctrlAdminPassword";
            this.ctrlAdminPassword.Dock = DockStyle.Fill;
            this.ctrlAdminPassword.NewPasswordBlank += new CancelEventHandler(this.ctrlAdminPassword_NewPasswordBlank);
            this.ctrlAdminPassword.PasswordChanged += new EventHandler(this.ctrlAdminPassword_PasswordChanged);

            this.ClientSize = new Size(300, 270);
            this.Controls.Add(this.ctrlAdminPassword);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon);
            this.Ribbon = this.ribbon;
            this.StatusBar = this.ribbonStatusBar;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Change Administrator Password";
        }

        private void ctrlAdminPassword_NewPasswordBlank(object sender, CancelEventArgs e)
        {
            if (!m_bAllowBlankPassword)
            {
                XtraMessageBox.Show(this, "The administrator password cannot be blank. Please type in a password.", "Blank Password", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Setting Cancel reports the refusal back to the control through the shared event
                // arguments.
                e.Cancel = true;
            }
        }

        /// <summary>
        /// A missing (null) setting and an empty one both count as blank and give SuccessfulLogin;
        /// any other value gives SuccessfulAdminLogin.
        /// </summary>
        private void ctrlAdminPassword_PasswordChanged(object sender, EventArgs e)
        {
            // The control has stored the new password; read back whether it is blank.
            m_PasswordResult = String.IsNullOrEmpty(new DBAppSettings(gl.ConnectionStringValue).GetSetting("adminpassword", null)) ? PasswordResult.SuccessfulLogin : PasswordResult.SuccessfulAdminLogin;
        }

        private void barSave_ItemClick(object sender, ItemClickEventArgs e)
        {
            // A failed save returns early, leaving the status text, PasswordResult and
            // DialogResult unchanged.
            if (!ctrlAdminPassword.Save())
                return;
            // Reloads the control from storage after the save.
            ctrlAdminPassword.RefreshData();
            barStatus.Caption = "Administrator password saved.";
            if (m_bShowSuccessMessage)
                XtraMessageBox.Show(this, "Administrator password successfully set.", gl["APP.TITLE"], MessageBoxButtons.OK, MessageBoxIcon.Information);
            // Closes a dialog; an MDI child stays open.
            DialogResult = DialogResult.OK;
        }

        private void barClose_ItemClick(object sender, ItemClickEventArgs e)
        {
            Close();
        }
    }
}
