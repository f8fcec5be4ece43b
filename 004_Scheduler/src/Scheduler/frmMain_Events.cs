/*
 * Drives the main form's connection, licensing and login sequence, and its appointment clipboard.
 * A connect attempt fills connectionManager1 from saved settings. On success the form rebuilds the
 * SQL connection, persists settings and verifies registration. The registrationManager1 events
 * then save device lists through dbappsettings and start the user login. A SqlException met on
 * this path goes to ReestablishConnection, which asks connectionManager1 to reconnect on the UI
 * thread. Cut, copy and paste share m_ClipboardType and m_ClipboardAppointment, and
 * m_dictControlToRibbonCategory ties dock panels to the ribbon categories shown while they are
 * active.
 */
namespace Scheduler {
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using System.Xml.Serialization;
    using System.Xml.XPath;

    using DevExpress.Utils;
    using DevExpress.XtraBars;
    using DevExpress.XtraBars.Docking;
    using DevExpress.XtraBars.Ribbon;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.DXErrorProvider;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraGrid.Views.Grid.ViewInfo;
    using DevExpress.XtraLayout.Utils;
    using DevExpress.XtraPivotGrid;
    using DevExpress.XtraReports.UI;
    using DevExpress.XtraScheduler;
    using DevExpress.XtraScheduler.Exceptions;
    using DevExpress.XtraScheduler.Native;
    using DevExpress.XtraWizard;

    using Valrovio.Framework;
    using Valrovio.Framework.Configuration;
    using Valrovio.Framework.Diagnostics;
    using Valrovio.VisualFramework.Components;
    using Valrovio.VisualFramework.Forms;

    using Match = System.Text.RegularExpressions.Match;
    using Regex = System.Text.RegularExpressions.Regex;

    public partial class frmMain : RibbonForm {
        /// <summary>
        /// Records where a plain left-button press landed in the grid. downHitInfo holds a hit only
        /// when the press is on a row and not on the row indicator, and no modifier key is held.
        /// Any exception is logged with the prompt flag turned on.
        /// </summary>
        private void grdTasks_MouseDown(object sender, MouseEventArgs e) {
            try {
                GridView view = sender as GridView;
                // Cleared first, so a press that is rejected below, or that throws, leaves no hit
                // from an earlier press behind.
                downHitInfo = null;
                GridHitInfo hit = view.CalcHitInfo(new Point(e.X, e.Y));
                // With Shift, Ctrl or Alt held, the method returns here and downHitInfo stays
                // null.
                if (ModifierKeys != Keys.None) return;
                if (e.Button == MouseButtons.Left && hit.InRow && hit.HitTest != GridHitTest.RowIndicator) downHitInfo = hit;
            } catch (Exception ex) {
                logger.SetPrompt(true, "");
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, LogType.Trace, EventType.Error);
            }
        }
        private void RefreshAppointmentsListQuickView() {
        }
        /// <summary>
        /// e.Panel can be null when no panel becomes active, and ProcessContextMenus does nothing
        /// for null.
        /// </summary>
        private void dockManager_ActivePanelChanged(object sender, ActivePanelChangedEventArgs e) {
            ProcessContextMenus(e.Panel);
        }
        private void gridCarousel_Enter(object sender, EventArgs e) {
            ProcessContextMenus(gridCarousel);
        }
        /// <summary>
        /// Registers the dock panels whose activation shows their own ribbon category.
        /// Dictionary.Add throws on a duplicate key, so a second call fails on the first line.
        /// </summary>
        private void InitializeDockToContextMenus() {
            m_dictControlToRibbonCategory.Add(dockQuickView, ribbonCategoryQuickView);
            m_dictControlToRibbonCategory.Add(dockTemplates, ribbonCategoryTemplates);
        }
        /// <summary>
        /// Shows or hides every registered non-null ribbon category to match the control that
        /// gained focus. For a registered control with a category, only its own category becomes
        /// visible. For an unregistered control, all categories are hidden, except when it is a
        /// DockPanel with an ActiveChild, which leaves visibility as it was. For example,
        /// activating dockTemplates shows ribbonCategoryTemplates and hides
        /// ribbonCategoryQuickView. A registered control whose category is null changes nothing.
        /// </summary>
        private void ProcessContextMenus(Control controltoprocess) {
            if (controltoprocess != null) {
                foreach (Control control in m_dictControlToRibbonCategory.Keys) {
                    if (m_dictControlToRibbonCategory[control] != null) {
                        // Passes unregistered controls and registered controls with a category,
                        // and stops registered controls mapped to null.
                        if (!m_dictControlToRibbonCategory.ContainsKey(controltoprocess) || m_dictControlToRibbonCategory[controltoprocess] != null) {
                            if (m_dictControlToRibbonCategory.ContainsKey(controltoprocess) && m_dictControlToRibbonCategory[controltoprocess] != null) {
                                if (controltoprocess == control) {
                                    m_dictControlToRibbonCategory[control].Visible = true;
                                } else {
                                    m_dictControlToRibbonCategory[control].Visible = false;
                                }
                            } else {
                                // The type is matched by its short name. A DockPanel that still
                                // has an active child keeps the current category visibility.
                                if (controltoprocess.GetType().Name == "DockPanel" && ((DockPanel) controltoprocess).ActiveChild == null) {
                                    m_dictControlToRibbonCategory[control].Visible = false;
                                } else if (controltoprocess.GetType().Name != "DockPanel") {
                                    m_dictControlToRibbonCategory[control].Visible = false;
                                }
                            }
                        }
                    }
                }
            }
        }
        private void InitializeConnectionManager() {
            connectionManager1.ContainerControl = this;
        }
        /// <summary>
        /// Fills connectionManager1 from the application settings and starts the connection.
        /// AlwaysShowConnectionForm is passed through to decide whether the connection form
        /// appears. Any failure here, including unreadable saved credentials, is logged without a
        /// prompt and then sent to ReestablishConnection.
        /// </summary>
        private void Connect(bool AlwaysShowConnectionForm) {
            try {
                var Gl = Globals.Gl.GetConfiguration();
                if (Properties.Settings.Default.SaveAccountInformation) {
                    // Saved credentials are Base64 text of TripleDES ciphertext written by
                    // connectionManager1_ConnectionSucceeded with m_key. Text that is not valid
                    // Base64 throws FormatException, which the catch below handles.
                    connectionManager1.AccountName = Valrovio.Framework.Encryption.TripleDESEncryption.DecryptDataFromByte(Convert.FromBase64String(Properties.Settings.Default.AccountUsername), m_key, m_key);
                    connectionManager1.AccountPassword = Valrovio.Framework.Encryption.TripleDESEncryption.DecryptDataFromByte(Convert.FromBase64String(Properties.Settings.Default.AccountPassword), m_key, m_key);
                    // The decrypted account is also copied into the shared configuration that is
                    // handed to connectionManager1.Connect.
                    Gl.AccountName = connectionManager1.AccountName;
                    Gl.Password = connectionManager1.AccountPassword;
                    connectionManager1.SaveAccountInformation = Properties.Settings.Default.SaveAccountInformation;
                } else {
                    // When saving is off, no credentials from an earlier session are passed to the
                    // connection manager.
                    connectionManager1.AccountName = "";
                    connectionManager1.AccountPassword = "";
                    connectionManager1.SaveAccountInformation = Properties.Settings.Default.SaveAccountInformation;
                }
                // Server and port come from the settings in both account modes.
                connectionManager1.Server = Properties.Settings.Default.ServerName;
                connectionManager1.Port = Properties.Settings.Default.ServerPort;
                connectionManager1.Connect(Gl, AlwaysShowConnectionForm);
            } catch (Exception ex) {
                logger.SetPrompt(false, "");
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, LogType.Trace, EventType.Error);
                ReestablishConnection(ex);
            }
        }
        /// <summary>
        /// Runs its whole body through Invoke, so the form's controls and fields are changed on the
        /// thread that owns the form. It publishes the new connection string and server to
        /// Globals.Gl and replaces sqlconn. It then stores the settings that fit the login mode,
        /// reports success and moves on to registration checking.
        /// </summary>
        private void connectionManager1_ConnectionSucceeded(object sender, ConnectionEventArgs e) {
            Invoke(new MethodInvoker(delegate {
                Globals.Gl.ConnectionString = connectionManager1.ConnectionString;
                Globals.Gl.Server = connectionManager1.Server;
                frmClients = null;
                // A new SqlConnection is built for each success so that it uses the current
                // connection string. Any previous one is closed and disposed first.
                if (sqlconn == null) {
                    sqlconn = new System.Data.SqlClient.SqlConnection(connectionManager1.ConnectionString);
                } else {
                    sqlconn.Close();
                    sqlconn.Dispose();
                    sqlconn = new System.Data.SqlClient.SqlConnection(connectionManager1.ConnectionString);
                }
                // For internet login, the account is stored encrypted or cleared, depending on
                // SaveAccountInformation. Otherwise, the server and port are stored instead.
                // Settings.Save below persists whichever branch ran.
                if (connectionManager1.EnableInternetLogin) {
                    // The account the connection form took, for the forms that read it from Gl.
                    Globals.Gl.GetConfiguration().AccountName = connectionManager1.AccountName;
                    Globals.Gl.GetConfiguration().Password = connectionManager1.AccountPassword;
                    if (connectionManager1.SaveAccountInformation) {
                        // Encrypted bytes are Base64-encoded to fit a string setting. Connect
                        // decodes them with the same m_key.
                        Properties.Settings.Default.AccountUsername = Convert.ToBase64String(Valrovio.Framework.Encryption.TripleDESEncryption.EncryptDataToBytes(m_key, m_key, connectionManager1.AccountName));
                        Properties.Settings.Default.AccountPassword = Convert.ToBase64String(Valrovio.Framework.Encryption.TripleDESEncryption.EncryptDataToBytes(m_key, m_key, connectionManager1.AccountPassword));
                        Properties.Settings.Default.SaveAccountInformation = true;
                    } else {
                        Properties.Settings.Default.AccountUsername = "";
                        Properties.Settings.Default.AccountPassword = "";
                        Properties.Settings.Default.SaveAccountInformation = false;
                    }
                } else {
                    Properties.Settings.Default.ServerName = connectionManager1.Server;
                    Properties.Settings.Default.ServerPort = connectionManager1.Port;
                }
                Properties.Settings.Default.Save();
                StopProgress(true);
                if (connectionManager1.EnableInternetLogin) {
                    PostStatus(string.Format("Successfully connected to the '{0}' online account", connectionManager1.AccountName), Properties.Resources.bullet_ball_glass_green);
                } else {
                    PostStatus(string.Format("Successfully connected to '{0}'", connectionManager1.Server), Properties.Resources.bullet_ball_glass_green);
                }
                // VerifyRegistration without the form is what leads on to the registrationManager1
                // events, and from there to SaveDevices and Login.
                LockRegistrationButtons(false);
                InitializeDBSettings();
                VerifyRegistration(false);
                dbappsettings.GetSetting("startupWizardCompleted", "false").Equals("false");
            }));
        }
        /// <summary>
        /// Adds a sample appointment that starts now and lasts three hours. Adding it to
        /// schedulerStorage.Appointments places it in the stored appointments.
        /// </summary>
        private void InsertNewAppointmentOnConnectionSucceeded() {
            Appointment apt = schedulerStorage.CreateAppointment(AppointmentType.Normal);
            apt.Start = DateTime.Now;
            apt.Duration = TimeSpan.FromHours(3d);
            apt.Subject = "My First Appointment";
            apt.Description = "Double click on me to make changes and see how to modify an existing appointment. You can also drag me up and down to change my duration. If you want to set up a demo with a ScheduFlow Specialist to help you get started, copy this link into your browser: https://meetings.example/product-specialist";
            schedulerStorage.Appointments.Add(apt);
        }

        private void connectionManager1_ConnectionChanging(object sender, CancelEventArgs e) {

        }
        /// <summary>
        /// If a connection from before is still open, the form returns to Ready and auto refresh
        /// resumes. Otherwise, it shows a red status, locks registration and clears the controls.
        /// Both paths unlock the connection buttons that
        /// connectionManager1_ConnectionBeforeInitiate locked, and stop the progress indicator.
        /// </summary>
        private void connectionManager1_ConnectionCancelledByUser(object sender, EventArgs e) {
            if (connectionManager1.IsConnected) {
                PostStatus(string.Format("Ready.", connectionManager1.Server), Properties.Resources.bullet_ball_glass_green);
                EnableAutoRefresh();
            } else {
                PostStatus(string.Format("Cancelled connection attempt.", connectionManager1.Server), Properties.Resources.bullet_ball_glass_red);
                DisableAutoRefresh("");
                LockRegistrationButtons(true);
                ClearControls();
            }
            LockConnectionButtons(false);
            StopProgress(true);
            Cursor = Cursors.Default;
            // Lets the status, cursor and button changes repaint before the handler returns.
            Application.DoEvents();
        }
        private void connectionManager1_ConnectionBeforeInitiate(object sender, CancelEventArgs e) {
            //This function locks buttons until connection is established
            LockConnectionButtons(true);
            // Auto refresh stays off while connecting.
            // connectionManager1_ConnectionCancelledByUser turns it back on when a connection
            // remains.
            DisableAutoRefresh("");
            PostStatus("Connecting to server...", Properties.Resources.gear_run);
            StartProgress();
        }
        private void connectionManager1_ConnectionFormShowing(object sender, EventArgs e) {
            PostStatus("Connecting to server...", Properties.Resources.gear_run);
            // The progress indicator is stopped while the connection form waits for the user.
            StopProgress(true);
        }
        /// <summary>
        /// Unlocks the connection buttons on the UI thread once an attempt ends. frmClients is
        /// cleared outside the Invoke, after it returns.
        /// </summary>
        private void connectionManager1_ConnectionFinished(object sender, EventArgs e) {
            Invoke(new MethodInvoker(delegate {
                LockConnectionButtons(false);
                StopProgress(true);
            }));
            frmClients = null;
        }
        private void connectionManager1_ConnectionFormClosing(object sender, EventArgs e) {
            DevExpress.XtraEditors.XtraMessageBox.Show("Closing");
        }
        /// <summary>
        /// Puts the form into a fully locked state before a reconnection begins. The form, the
        /// connection, login and registration buttons, and auto refresh are all disabled, and the
        /// status shows the attempt.
        /// </summary>
        private void connectionManager1_ConnectionBeforeReestablish(object sender, CancelEventArgs e) {
            Invoke(new MethodInvoker(delegate {
                PostStatus(string.Format("Establishing connection...", connectionManager1.Server), Properties.Resources.bullet_ball_glass_green);
                DisableAutoRefresh("Auto Refresh Disabled");
                LockForm(true);
                LockConnectionButtons(true);
                LockLoginButtons(true);
                LockRegistrationButtons(true);
                StopProgress(true);
            }));
        }
        /// <summary>
        /// Shared recovery path for the catch blocks in this class. It logs the exception as a
        /// warning, then asks connectionManager1 to reconnect with this form as owner. Invoke runs
        /// the request on the UI thread and waits for it to finish.
        /// </summary>
        private void ReestablishConnection(Exception ex) {
            Logger.PostToEventLog(System.Diagnostics.EventLogEntryType.Warning, ex);
            Invoke(new MethodInvoker(
                delegate {
                    connectionManager1.ReestablishConnection(this);
                }));
        }
        /// <summary>
        /// Blocks a client whose major version is older than the database's. Both versions are
        /// parsed as invariant-culture decimals and floored. For example, database "3.2" and client
        /// "2.9" give majors 3 and 2. Since 2 &lt; 3, the user is told, optionally sent to the
        /// upgrade page, and the application exits. A database value of 0, which is also the
        /// default when the setting is absent, skips the check. A newer client major version
        /// passes.
        /// </summary>
        private void UpgradeCheck() {
            try {
                decimal currentversion = Convert.ToDecimal(dbappsettings.GetSetting("DB.VERSION", "0.0"), System.Globalization.CultureInfo.InvariantCulture);
                decimal updateversion = Convert.ToDecimal(Globals.Gl.Get("APP.VERSION"), System.Globalization.CultureInfo.InvariantCulture);
                int currentmajorversion = Convert.ToInt32(Math.Floor(currentversion));
                int updatemajorversion = Convert.ToInt32(Math.Floor(updateversion));
                if (currentversion > 0 && updatemajorversion < currentmajorversion) {
                    if (XtraMessageBox.Show(this, string.Format("The Server you are connecting to is version {0}.x.\nThe Client you are running is version {1}.x.\nPlease install a client version that is {0}.x to continue using the software.\n\nThe application will now close. Would you like to visit the website for the new version after closing the application?", currentmajorversion, updatemajorversion), Globals.Gl.Get("APP.TITLE"), MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == System.Windows.Forms.DialogResult.Yes) {
                        try {
                            // The page address is the configured base followed by the database's
                            // major number, for example base + "3".
                            System.Diagnostics.Process.Start(Globals.Gl.Get("UPGRADE.CLIENTUPGRADEURL") + currentmajorversion.ToString());
                        } catch (Exception ex) {
                            logger.SetPrompt(false, "");
                            logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, LogType.Trace);
                            XtraMessageBox.Show("Could not open URL: " + Globals.Gl.Get("UPGRADE.CLIENTUPGRADEURL") + currentmajorversion.ToString(), "Upgrade", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    // The exit runs whether the user answered Yes or No.
                    ExitApplication(true);
                }
            } catch (System.Data.SqlClient.SqlException ex) {
                ReestablishConnection(ex);
            } catch (Exception ex) {
                logger.SetPrompt(false, "");
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, LogType.Trace);
            }
        }
        /// <summary>
        /// Stores the encoded device list and user list in the database settings. It returns false
        /// on any error, so connectionManager1_DeviceSuccessfullyRegistered does not proceed to
        /// login. If the second save fails, the first one stays stored.
        /// </summary>
        private bool SaveDevices() {
            try {
                dbappsettings.SaveSetting("Devices", registrationManager1.LicenseManager.Devices.Encode());
                dbappsettings.SaveSetting("Users", registrationManager1.LicenseManagerUsers.Devices.Encode());
            } catch (System.Data.SqlClient.SqlException ex) {
                Logger.PostToEventLog(System.Diagnostics.EventLogEntryType.Error, ex);
                ReestablishConnection(ex);
                return false;
            } catch (Exception ex) {
                Logger.PostToEventLog(System.Diagnostics.EventLogEntryType.Error, ex);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Hands the stored device list, user list and both registration keys to
        /// registrationManager1, with "" for any that are absent. ShowForm decides whether the
        /// license form is forced open. A non-SQL failure is treated as an invalid key: the form is
        /// locked and the user is told.
        /// </summary>
        private void VerifyRegistration(bool ShowForm) {
            try {
                registrationManager1.VerifyWithUsers(Globals.Gl.GetConfiguration(), dbappsettings.GetSetting("Devices", ""), dbappsettings.GetSetting("Users", ""), dbappsettings.GetSetting("RegistrationKey", ""), dbappsettings.GetSetting("UsersRegistrationKey", ""), ShowForm, true);
            } catch (System.Data.SqlClient.SqlException ex) {
                ReestablishConnection(ex);
            } catch (Exception ex) {
                LockForm(true);
                XtraMessageBox.Show("Invalid Registration Key Detected.", "Registration Key");
                PostStatus("Invalid Registration Key Detected.", Properties.Resources.bullet_ball_glass_red);
                Logger.PostToWebAndEventLog(System.Diagnostics.EventLogEntryType.Error, ex);
            }
        }
        private void registrationManager1_BeforeInitiate(object sender, CancelEventArgs e) {
            DisableAutoRefresh("Auto Refresh Disabled");
        }
        private void registrationManager1_RegistrationCancelledByUser(object sender, EventArgs e) {

        }
        /// <summary>
        /// Offers to open the license form so licenses or devices can be changed. Whatever the
        /// answer, the form stays locked with login disabled, while connection and registration
        /// buttons stay usable.
        /// </summary>
        private void registrationManager1_DeviceFailedToRegister(object sender, EventArgs e) {
            PostStatus(string.Format("Failed to connect due to insufficient license keys."), Properties.Resources.bullet_ball_glass_red);
            if (XtraMessageBox.Show(this, "There are not enough licenses to allow this machine to connect.\nFor this machine to gain access to the server you may either purchase more licenses or remove another machine from the 'Device' list.\n\nWould you like to open the 'License Manager' and purchase more 'License Keys' or modify which 'Devices' have access to the server?", Globals.Gl.Get("APP.TITLE"), MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == System.Windows.Forms.DialogResult.Yes) {
                VerifyRegistration(true);
            }
            LockForm(true);
            LockConnectionButtons(false);
            LockRegistrationButtons(false);
            LockLoginButtons(true);
        }
        /// <summary>
        /// Once the device list is saved, the login manager is initialized and the ribbon groups
        /// are updated. Login then runs even if initialization failed and started a reconnection.
        /// </summary>
        private void registrationManager1_DeviceSuccessfullyRegistered(object sender, EventArgs e) {
            if (SaveDevices()) {
                try {
                    userLoginManager1.Initialize(Globals.Gl.GetConfiguration());
                    RefreshUserSecurityGroup();
                } catch (Exception ex) {
                    ReestablishConnection(ex);
                }
                Login();
            }
        }
        /// <summary>
        /// The user and security-group ribbon groups are hidden only when single-user administrator
        /// mode is allowed and no administrator password is set. They are shown in every other
        /// case.
        /// </summary>
        private void RefreshUserSecurityGroup() {
            if (userLoginManager1.AllowSingleUserModeAsAdministrator && userLoginManager1.IsAdministratorPasswordNull) {
                ShowUserAndUserSecurityGroups(false);
            } else {
                ShowUserAndUserSecurityGroups(true);
            }
        }
        private void ShowUserAndUserSecurityGroups(bool show) {
            ribbonPageGroupUserSecurity.Visible = show;
            ribbonPageGroupUser.Visible = show;
        }
        /// <summary>
        /// Logs out any current session first, so a repeated call always starts a fresh login.
        /// </summary>
        private void Login() {
            try {
                if (userLoginManager1.IsLoggedIn) {
                    userLoginManager1.Logout();
                }
                userLoginManager1.Login();
            } catch (System.Data.SqlClient.SqlException ex) {
                Logger.PostToEventLog(System.Diagnostics.EventLogEntryType.Error, ex);
                ReestablishConnection(ex);
            } catch (Exception ex) {
                Logger.PostToEventLog(System.Diagnostics.EventLogEntryType.Error, ex);
            }
        }
        /// <summary>
        /// Clears the controls and leaves only connection and registration usable. It then offers
        /// to open the license form with ShowForm set.
        /// </summary>
        private void registrationManager1_InvalidLicense(object sender, EventArgs e) {
            LockForm(true);
            LockConnectionButtons(false);
            LockRegistrationButtons(false);
            LockLoginButtons(true);
            ClearControls();
            PostStatus(string.Format("The trial has expired or there are no valid license keys."), Properties.Resources.bullet_ball_glass_red);
            if (XtraMessageBox.Show(this, "The trial has expired or there are no valid license keys.\n\nWould you like to open the 'License Manager' to enter or purchase license key(s)?", Globals.Gl.Get("APP.TITLE"), MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == System.Windows.Forms.DialogResult.Yes) {
                VerifyRegistration(true);
            }
        }
        /// <summary>
        /// Persists the encoded multi-key registration whenever the registration changes. SQL
        /// failures lead to a reconnection, and others are logged.
        /// </summary>
        private void registrationManager1_RegistrationChanged(object sender, CancelEventArgs e) {
            try {
                dbappsettings.SaveSetting("RegistrationKey", registrationManager1.LicenseManager.MultiKeyRegistration.Encode());
            } catch (System.Data.SqlClient.SqlException ex) {
                ReestablishConnection(ex);
            } catch (Exception ex) {
                Logger.PostToWebAndEventLog(System.Diagnostics.EventLogEntryType.Error, ex);
            }
        }
        private void registrationManager1_ValidLicense(object sender, EventArgs e) {

        }
        /// <summary>
        /// Saves the device list without the local device, then exits the application whether or
        /// not the save succeeded.
        /// </summary>
        private void registrationManager1_LocalDeviceUnregistered(object sender, EventArgs e) {
            try {
                dbappsettings.SaveSetting("Devices", registrationManager1.LicenseManager.Devices.Encode());
            } catch (System.Data.SqlClient.SqlException ex) {
                ReestablishConnection(ex);
            } catch (Exception ex) {
                Logger.PostToWebAndEventLog(System.Diagnostics.EventLogEntryType.Error, ex);
            }
            ExitApplication(true);
        }
        /// <summary>
        /// Gates the license window. Unless AlwaysShowLicenseManagerForm is set, the user must
        /// first agree to open it. An administrator login then has to pass. Abort from that dialog
        /// cancels the window with a wrong-password message, and Cancel cancels it silently. Any
        /// other result lets the window open.
        /// </summary>
        private void registrationManager1_BeforeRegistrationWindowShown(object sender, CancelEventArgs e) {
            if (!registrationManager1.AlwaysShowLicenseManagerForm) {
                if (XtraMessageBox.Show(this, "The trial has expired or there are no valid license keys.\n\nWould you like to open the 'License Manager' to enter or purchase license key(s)?", Globals.Gl.Get("APP.TITLE"), MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == System.Windows.Forms.DialogResult.No) {
                    e.Cancel = true;
                    return;
                }
            }
            frmAdminLogin adminlogin = new frmAdminLogin(Globals.Gl.GetConfiguration());
            DialogResult result = adminlogin.ShowDialog(this);
            if (result == DialogResult.Abort) {
                e.Cancel = true;
                XtraMessageBox.Show("The password you have entered is incorrect. Please try again.", Globals.Gl.Get("APP.TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            } else if (result == DialogResult.Cancel) {  //cancelled
                e.Cancel = true;
            }
        }
        /// <summary>
        /// Each call attaches another handler, so calling it twice makes
        /// schedulerControl_VisibleIntervalChanged run twice per change.
        /// </summary>
        private void InitializeAfterLoginSucceededEvents() {
            schedulerControl.VisibleIntervalChanged +=
                                      new EventHandler(schedulerControl_VisibleIntervalChanged);
        }
        /// <summary>
        /// Searches only the appointments inside the active view's visible intervals. A match needs
        /// the "appointment_guid" custom field, as text, to equal GUID, and the start to equal
        /// timeinterval.Start exactly. It returns the first match, or null when none is found.
        /// </summary>
        private Appointment GetAppointment(string GUID, TimeInterval timeinterval, bool DisableVisibleInterval) {
            AppointmentBaseCollection appointments = schedulerStorage.GetAppointments(schedulerControl.ActiveView.GetVisibleIntervals());
            Appointment a = null;
            foreach (Appointment apt in appointments) {
                if (apt.CustomFields["appointment_guid"] != null) {
                    if (Convert.ToString(apt.CustomFields["appointment_guid"]) == GUID && timeinterval.Start == apt.Start) {
                        a = apt;
                        break;
                    }
                }
            }
            return a;
        }
        /// <summary>
        /// Unless disableVisibleInterval is set, the view is first moved to the target interval and
        /// the appointment data reloaded, so that GetAppointment can find the appointment. It then
        /// selects the appointment if it is found.
        /// </summary>
        private void GotoAppointment(string GUID, TimeInterval timeInterval, bool disableVisibleInterval) {
            try {
                if (!disableVisibleInterval) {
                    TimeIntervalCollection timeintervals = new TimeIntervalCollection();
                    timeintervals.Add(timeInterval);
                    // The cache covers whole days. For an interval ending on the 5th at 11:00, it
                    // runs from the start date's midnight to midnight on the 6th. It is set before
                    // the visible interval changes and the adapters refresh.
                    SetCacheIntervals(timeInterval.Start.Date, timeInterval.End.Date.AddDays(1));
                    schedulerControl.ActiveView.SetVisibleIntervals(timeintervals);
                    RefreshAdapters("appointment", true, false, true);
                }
                Appointment a = GetAppointment(GUID, timeInterval, disableVisibleInterval);
                if (a != null) {
                    schedulerControl.ActiveView.SelectAppointment(a);
                }
            } catch (Exception ex) {
                logger.SetPrompt(false, "");
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, LogType.Trace, EventType.Error);
            }
        }
        /// <summary>
        /// Opens the appointment editor as a modal dialog for a matching appointment in the visible
        /// range. Auto refresh is off while the dialog is open and is turned on again afterwards.
        /// If the dialog throws, the catch logs the error and auto refresh is not turned on again
        /// here.
        /// </summary>
        private void EditAppointment(string GUID, TimeInterval Timeinterval, bool DisableVisibleInterval) {
            try {
                Appointment a = GetAppointment(GUID, Timeinterval, DisableVisibleInterval);
                if (a != null) {
                    DisableAutoRefresh();
                    // The four flags are the current user's create, edit, delete and view
                    // permissions for clients.
                    frmCustomAppointment frm = new frmCustomAppointment(schedulerControl, a, false, CheckUserSystemPrivileges("systempermission_createclients"), CheckUserSystemPrivileges("systempermission_editclients"), CheckUserSystemPrivileges("systempermission_deleteclients"), CheckUserSystemPrivileges("systempermission_viewclients"), this);
                    frm.ShowDialog(this);
                    schedulerControl.ActiveView.SelectAppointment(a);
                    EnableAutoRefresh();
                }
            } catch (Exception ex) {
                logger.SetPrompt(false, "");
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, LogType.Trace, EventType.Error);
            }
        }
        /// <summary>
        /// Keeps the selected appointment object itself rather than a copy, so the next paste moves
        /// this appointment.
        /// </summary>
        private void CutAppointment() {
            if (schedulerControl.SelectedAppointments.Count > 0) {
                Appointment objSelectedAppt = schedulerControl.SelectedAppointments[0];
                m_ClipboardType = "CutAppointment";
                m_ClipboardAppointment = objSelectedAppt;
            }
        }
        /// <summary>
        /// Returns DBNull.Value when the argument's runtime type has the full name
        /// "DevExpress.XtraScheduler.Resource". Any other argument is returned unchanged.
        /// </summary>
        private object ResourceIdToDBNull(object Resource) {
            if (Resource.GetType().FullName == "DevExpress.XtraScheduler.Resource" && Resource.GetType().FullName != "DevExpress.XtraScheduler.Native.EmptyResource") {
                return DBNull.Value;
            } else {
                return Resource;
            }
        }
        /// <summary>
        /// Yes keeps the given resource. No returns Resource.Empty, which leaves the appointment
        /// unassigned.
        /// </summary>
        private object ResourceIdToDBNullPrompt(object Resource) {
            if (XtraMessageBox.Show(this, "You have chosen to paste an appoinment assigned to 'Any' in a specific resource's slot. Would you like to paste it into the currently selected resource slot?\n\nYes - Paste appointment in currently selected resource's slot.\nNo - Keep appoinment assigned to 'Any'.", "Paste Appointment", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes) {
                return Resource;
            } else {
                return DevExpress.XtraScheduler.Resource.Empty;
            }
        }
        /// <summary>
        /// Places the clipboard appointment at the start of the selected interval. If the selected
        /// resource's id is not a Resource and the resource is not EmptyResource, the user needs
        /// create and conflict permission on it. The casts expect resource ids to be int.
        /// </summary>
        private void PasteAppointment() {
            if (schedulerControl.SelectedResource.Id.GetType().FullName != "DevExpress.XtraScheduler.Resource" && schedulerControl.SelectedResource.GetType().FullName != "DevExpress.XtraScheduler.Native.EmptyResource") {
                if (!CheckUserResourcePrivileges("resourcepermission_allowcreate", (int) schedulerControl.SelectedResource.Id)) {
                    XtraMessageBox.Show(("The current user does not have permission to create appointments for this resource."), ("Access Denied"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                } 
                if (!CheckUserResourcePrivileges("resourcepermission_allowconflicts", (int) schedulerControl.SelectedResource.Id)) {
                    XtraMessageBox.Show(("The current user does not have permission to create conflicts for this resource."), ("Access Denied"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }
            // Pasting a fresh Copy of the clipboard appointment leaves the clipboard unchanged, so
            // the same appointment can be pasted many times. The new GUID keeps GetAppointment
            // from confusing the paste with its source.
            if (m_ClipboardType == "CopyAppointment" && m_ClipboardAppointment != null) {
                try {
                    Appointment apt = m_ClipboardAppointment.Copy();
                    apt.CustomFields["appointment_guid"] = Guid.NewGuid();
                    apt.Start = schedulerControl.SelectedInterval.Start;
                    // A pasted appointment tied to a resource moves to the selected resource. One
                    // with a Resource or EmptyResource id keeps it.
                    if (apt.ResourceId.GetType().FullName != "DevExpress.XtraScheduler.Resource" && apt.ResourceId.GetType().FullName != "DevExpress.XtraScheduler.Native.EmptyResource") {
                        if (schedulerControl.SelectedResource.Id != apt.ResourceId) {
                            apt.ResourceId = schedulerControl.SelectedResource.Id;
                        }
                    }
                    schedulerStorage.Appointments.Add(apt);
                    UpdateAppointmentsData();
                } catch (Exception ex) { 
                    logger.SetPrompt(false, "");
                    logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, LogType.Trace, EventType.Error);
                }
            } else if (m_ClipboardType == "CutAppointment" && m_ClipboardAppointment != null) {
                try {
                    if (m_ClipboardAppointment.ResourceId.GetType().FullName != "DevExpress.XtraScheduler.Resource" && m_ClipboardAppointment.ResourceId.GetType().FullName != "DevExpress.XtraScheduler.Native.EmptyResource") {
                        if ((int) schedulerControl.SelectedResource.Id != (int) m_ClipboardAppointment.ResourceId) {
                            if (!CheckUserResourcePrivileges("resourcepermission_allowdragbetweenresources", (int) m_ClipboardAppointment.ResourceId)) {
                                XtraMessageBox.Show(("The current user does not have permission to reassign appointments for this resource."), ("Access Denied"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                        }
                        if (!CheckUserResourcePrivileges("resourcepermission_allowcreate", (int) schedulerControl.SelectedResource.Id)) {
                            XtraMessageBox.Show(("The current user does not have permission to create appointments for this resource."), ("Access Denied"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                    }
                    m_ClipboardAppointment.Start = schedulerControl.SelectedInterval.Start;
                    if (m_ClipboardAppointment.ResourceId.GetType().FullName != "DevExpress.XtraScheduler.Resource" && m_ClipboardAppointment.ResourceId.GetType().FullName != "DevExpress.XtraScheduler.Native.EmptyResource") {
                        if (schedulerControl.SelectedResource.Id != m_ClipboardAppointment.ResourceId) {
                            m_ClipboardAppointment.ResourceId = schedulerControl.SelectedResource.Id;
                        }
                    }
                    // After one move, the clipboard acts as a copy, so a second paste adds a new
                    // appointment instead of moving this one again.
                    m_ClipboardType = "CopyAppointment";
                    UpdateAppointmentsData();
                    schedulerControl.Refresh();
                } catch (Exception ex) {
                    logger.SetPrompt(false, "");
                    logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, LogType.Trace, EventType.Error);
                }
            }
        }
        /// <summary>
        /// Takes a copy when the command runs, so a later paste uses the appointment as it was at
        /// that moment, even if the original changes afterwards.
        /// </summary>
        private void CopyAppointment() {
            try {
                if (schedulerControl.SelectedAppointments.Count > 0) {
                    appointmenttocopy = schedulerControl.SelectedAppointments[0].Copy();
                    m_ClipboardType = "CopyAppointment";
                    m_ClipboardAppointment = appointmenttocopy;
                }
            } catch (Exception ex) {
                Logger.PostToWebAndEventLog(System.Diagnostics.EventLogEntryType.Error, ex);
            }
        }
    }
}
