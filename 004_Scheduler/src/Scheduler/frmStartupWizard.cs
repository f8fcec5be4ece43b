/*
 * Runs the first-run configuration wizard for the scheduler client on its own message loop: the
 * form fades in on a timer and offers numbered setup steps as buttons. Connecting reads the server
 * address from the local XML settings and opens the database settings store; only a successful
 * connection moves on to the administrator password check, which decides whether the preferences,
 * employee and client steps become available. Each finished step turns its heading label light
 * gray, and the start button records an OK result before closing the form.
 */
namespace Scheduler
{
    #region Using

    using System;
    using System.Windows.Forms;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using Valrovio.Framework.Configuration;
    using Valrovio.Framework.Network;
    using Valrovio.Framework.Diagnostics;
    using Valrovio.Framework.Database;
    using Valrovio.VisualFramework.Forms;

    #endregion

    public partial class frmStartupWizard : DevExpress.XtraEditors.XtraForm
    {
        #region Members

        private static System.Threading.Thread ms_oThread;

        private static frmStartupWizard ms_frmStartupWizard;

        private static bool m_bDisableFade;

        private double m_dblOpacityIncrement = .2;

        private double m_dblOpacityDecrement = .2;

        private string m_strIpAddress="";

        private string m_strConnection = "";

        string m_strAdminPassword = "";

        XMLAppSettings xmlappsettings;

        DBAppSettings dbappsettings;

        Logger logger = null;

        string m_strIPAddress = "";

        private System.Windows.Forms.Button cmdStartScheduler;
        private System.Windows.Forms.Label lblSetPrefs;
        private System.Windows.Forms.Label lblSetAdminPassword;
        private System.Windows.Forms.Label lblConnectServer;
        private System.Windows.Forms.Label lblStartScheduler;
        private System.Windows.Forms.Label lblAddEmployees;
        private System.Windows.Forms.CheckBox checkStartupWizard;
        private System.Windows.Forms.Label label3;
        private Label lblAddClients;
        private Label label5;
        private Button cmdAddClients;
        DialogResult dialogResult;

        #endregion

        #region Constructor

        /// <summary>
        /// Creates the single wizard instance, keeps it in the static field and runs it with
        /// Application.Run, which blocks the calling thread until the form closes.
        /// </summary>
        public static void ShowForm()
        {
            ms_frmStartupWizard = new frmStartupWizard();
            Application.Run(ms_frmStartupWizard);
        }

        /// <summary>
        /// The logger is built before the XML settings so the catch block below can report a
        /// failure to open them; in that case xmlappsettings stays null.
        /// </summary>
        public frmStartupWizard()
        {
            InitializeComponent();

            // With fading disabled the timer is switched off and the form shows at once; otherwise
            // it starts fully transparent and timerFade_Tick brings it up.
            if (m_bDisableFade)
            {
                timerFade.Enabled = false;
                Opacity = 100;
            }
            else
            {
                Opacity = 0;
            }

            logger = new Logger(System.Reflection.Assembly.GetExecutingAssembly().GetModules()[0].Name,
                Globals.Gl.Get("ERRORLOGGER.SMTPSERVER"),
                Globals.Gl.Get("ERRORLOGGER.REPORTTOEMAIL"),
                Globals.Gl.Get("ERRORLOGGER.REPORTFROMEMAIL"),
                Valrovio.Framework.Diagnostics.LogType.LogTarget);

            try
            {
                xmlappsettings = new XMLAppSettings(Globals.Gl.Get("APP.LOCALAPPLICATIONDATAPATH") + "\\" + Globals.Gl.Get("APP.APPLICATIONDATAPATH"), Globals.Gl.Get("APP.CONDENSEDTITLE") + ".config");
            }
            catch (Exception e)
            {
                logger.SetPrompt(true, "");
                logger.Send(e.Source + "\n" + e.StackTrace + "\n" + e.Message, LogType.FileAndConsole);
                this.Cursor = Cursors.Default;
            }
        }

        #endregion

        #region Code for Splash Splash

        /// <summary>
        /// Builds a dotted address from the four stored octets (each defaulting to "0") and stores
        /// it in m_strIPAddress, which Connect passes to DBAppSettings. Both port branches assign
        /// the same value, so the port setting does not change the result. Any exception, including
        /// a null xmlappsettings, is logged and the method returns false.
        /// </summary>
        private bool RefreshConnectionData()
        {
            bool bRefreshDone = false;
            try
            {
                string ipAddress = IPHelper.getFullIpByString(
    xmlappsettings.GetSetting("numericIPFirst", "0"),
    xmlappsettings.GetSetting("numericIPSecond", "0"),
    xmlappsettings.GetSetting("numericIPThird", "0"),
    xmlappsettings.GetSetting("numericIPFourth", "0"));

                string portNumber = xmlappsettings.GetSetting("numericPort", "0");

                if (portNumber == "0")
                {
                    m_strIPAddress = ipAddress;
                }
                else
                {
                    m_strIPAddress = ipAddress;
                }

                if (ipAddress != m_strIPAddress)
                {
                    bRefreshDone = true;
                }
            }
            catch (Exception e)
            {
                logger.SetPrompt(true, "");
                logger.Send(e.Source + "\n" + e.StackTrace + "\n" + e.Message, LogType.LogTarget, Valrovio.Framework.Diagnostics.EventType.Error);
            }

            return bRefreshDone;
        }

        #region Monitoring the Window opacity using the Timer object

        /// <summary>
        /// Runs every 25 ms as set in the designer. With the 0.2 step, opacity goes 0 → 0.2 → 0.4 →
        /// 0.6 → 0.8 → 1.0, so the fade-in takes five ticks, about 125 ms, and further ticks change
        /// nothing once Opacity reaches 1.
        /// </summary>
        private void timerFade_Tick(object sender, EventArgs e)
        {
            if (m_dblOpacityIncrement > 0)
            {
                if (Opacity < 1)
                {
                    Opacity += m_dblOpacityIncrement;
                }
            }
            else
            {
                if (Opacity > 0)
                {
                    Opacity += m_dblOpacityIncrement;
                }
                else
                {
                    Close();
                }
            }
        }

        #endregion


        #region Code to add border around form

        /// <summary>
        /// Paints a vertical gradient from white to a pale blue-gray behind all the wizard's
        /// controls. The size comes from the form's Width and Height, not from the panel's own
        /// size.
        /// </summary>
        private void panelBackground_Paint(object sender, PaintEventArgs e)
        {
            int borderWidth = 1;

            Rectangle regularRectangle = new Rectangle(0, 0, Width, Height);

            // --- Creating a "border" using the gradient method ---

            // Define a rectangle large than what we need
            LinearGradientBrush brushBorderWhite = new LinearGradientBrush(
            regularRectangle,
            Color.FromArgb(255, 255, 255),
            Color.FromArgb(225, 225, 235),
            LinearGradientMode.Vertical
            );

            // Now draw a rectangle that is smaller than what the client area is. 
            // This leaving a border around all the edges if the client area 
            // is perfectly the same size as the form.

            Rectangle borderRectangle = new Rectangle(0,
            0, Width - borderWidth,
            Height - borderWidth);

            // The filled rectangle is one pixel smaller than the form in each direction (Width - 1
            // by Height - 1), so the right and bottom edge pixels are left unpainted.
            e.Graphics.FillRectangle(brushBorderWhite, borderRectangle);
        }

        #endregion


        #endregion

        /// <summary>
        /// Cancel is the default result, so the form keeps Cancel unless the start button changes
        /// it to OK.
        /// </summary>
        private void frmStartupWizard_Load(object sender, EventArgs e)
        {
            dialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// The result of RefreshConnectionData is not used; only the m_strIPAddress it sets matters
        /// here. On any failure to build the database settings or read the password, the user gets
        /// a message box, the error is logged, and the method returns false, so no later step is
        /// enabled.
        /// </summary>
        private bool Connect()
        {
            RefreshConnectionData();
            
            // Get IP Address used and construct database connection.
            try
            {
                dbappsettings = new DBAppSettings(
                    m_strIPAddress,
                    Globals.Gl.Get("DB.INSTANCENAME"),
                    Globals.Gl.Get("DB.DATABASE"),
                    Globals.Gl.Get("DB.USER"),
                    Globals.Gl.Get("DB.PWD"));

                // Get Administrative password if set.
                m_strAdminPassword = dbappsettings.GetSetting("adminpassword", "0xffffffff");
            }
            catch (Exception e)
            {
                MessageBox.Show("Could not connect to database.", "Database Connection", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                logger.SetPrompt(true, "");
                logger.Send(e.Source + "\n" + e.StackTrace + "\n" + e.Message, LogType.FileAndConsole);
                this.Cursor = Cursors.Default;
                return false;
            }

            // A black heading marks the password step as still to do; light gray marks it as done,
            // which matches how the other steps are marked.
            if (m_strAdminPassword == "0xffffffff")
            {
                lblSetAdminPassword.ForeColor = Color.Black;
            }
            else
            {
                lblSetAdminPassword.ForeColor = Color.LightGray;
            }

            // Starting the scheduler needs only a working connection, not the password or any
            // optional step.
            cmdStartScheduler.Enabled = true;

            return true;
        }

        /// <summary>
        /// A missing setting counts as "false"; the comparison ignores case, so "True" and "TRUE"
        /// also disable the wizard. It throws if the XML settings could not be opened in the
        /// constructor.
        /// </summary>
        public bool DisableStartup()
        {
            if (xmlappsettings.GetSetting("DisableStartupWizard", "false").ToLower() == "true")
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        private void cmdConnect_Click(object sender, EventArgs e)
        {
            // Step 1: the admin password step follows only a reached database.
            if (Connect())
            {
                ShowAdminPassword();
            }
        }

        /// <summary>
        /// A confirmed new password unlocks every later step and marks the password step done.
        /// Cancelling the dialog leaves the buttons as they were.
        /// </summary>
        private void cmdSetAdminPasword_Click(object sender, EventArgs e)
        {
            frmAdminPassword frmImp = new frmAdminPassword(Globals.Gl.GetConfiguration());
            if (frmImp.ShowDialog(this)==System.Windows.Forms.DialogResult.OK)
            {
                cmdSetAdminPasword.Enabled = true;
                cmdPreferences.Enabled = true;
                cmdAddEmployees.Enabled = true;
                cmdAddClients.Enabled = true;
                lblSetAdminPassword.ForeColor = Color.LightGray;
            }
        }

        /// <summary>
        /// With no password stored, only the set-password button is enabled and the method returns
        /// true; the user must set one before the other steps unlock. With a password stored, the
        /// login dialog decides: OK unlocks all steps, Abort shows the login again by calling this
        /// method recursively and then returns false whatever that retry did, and any other result
        /// returns false.
        /// </summary>
        private bool ShowAdminPassword()
        {
            try
            {
                frmAdminPassword Admin = new frmAdminPassword(Globals.Gl.GetConfiguration());

                if (m_strAdminPassword == "0xffffffff")
                {
                    cmdSetAdminPasword.Enabled = true;
                    return true;
                }

                frmAdminLogin Login = new frmAdminLogin(Globals.Gl.GetConfiguration());

                DialogResult result = Login.ShowDialog(this);
                if (result == DialogResult.OK)
                {
                    cmdSetAdminPasword.Enabled = true;
                    cmdPreferences.Enabled = true;
                    cmdAddEmployees.Enabled = true;
                    cmdAddClients.Enabled = true;
                    lblSetAdminPassword.ForeColor = Color.LightGray;
                }
                else if (result == DialogResult.Abort)
                {
                    ShowAdminPassword();
                    return false;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                logger.SetPrompt(false, "");
                logger.Send(e.Source + "\n" + e.StackTrace + "\n" + e.Message, LogType.FileAndConsole, Valrovio.Framework.Diagnostics.EventType.Error);
                return false;
            }

            return true;
        }

        /// <summary>
        /// The step is marked done when the dialog closes, whatever the user did in it. Show()
        /// brings the wizard back into view after the modal dialog.
        /// </summary>
        private void cmdPreferences_Click(object sender, EventArgs e)
        {
            try
            {
                frmPreferences Pref = new frmPreferences();
                Pref.ShowDialog(this);

                lblSetPrefs.ForeColor = Color.LightGray;
                this.Show();
            }
            catch (Exception e1)
            {
                logger.SetPrompt(false, "");
                logger.Send(e1.Source + "\n" + e1.StackTrace + "\n" + e1.Message, LogType.FileAndConsole, Valrovio.Framework.Diagnostics.EventType.Error);
            }
        }

        /// <summary>
        /// frmResources is opened with false, and the heading is grayed when the dialog closes,
        /// whether or not any records were added.
        /// </summary>
        private void cmdAddEmployees_Click(object sender, EventArgs e)
        {
            try
            {
                frmResources Resources = new frmResources(false);
                Resources.ShowDialog(this);

                lblAddEmployees.ForeColor = Color.LightGray;
                this.Show();
            }
            catch (Exception e1)
            {
                logger.SetPrompt(false, "");
                logger.Send(e1.Source + "\n" + e1.StackTrace + "\n" + e1.Message, LogType.FileAndConsole, Valrovio.Framework.Diagnostics.EventType.Error);
            }
        }

        private void frmStartupWizard_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// The four create, edit, delete and view flags come from frmMain's privilege check, each
        /// with its own permission key, and the dialog is shown through ShowDialogWithPermission.
        /// The step is grayed when the dialog closes, as with the other steps.
        /// </summary>
        private void cmdAddClients_Click(object sender, EventArgs e)
        {
            try
            {
                frmClients Clients = new frmClients(false,
                                                    frmMain.CheckUserSystemPrivileges("systempermission_createclients"),
                                                    frmMain.CheckUserSystemPrivileges("systempermission_editclients"),
                                                    frmMain.CheckUserSystemPrivileges("systempermission_deleteclients"),
                                                    frmMain.CheckUserSystemPrivileges("systempermission_viewclients"));
                Clients.ShowDialogWithPermission(this);

                lblAddClients.ForeColor = Color.LightGray;
                this.Show();
            }
            catch (Exception e1)
            {
                logger.SetPrompt(false, "");
                logger.Send(e1.Source + "\n" + e1.StackTrace + "\n" + e1.Message, LogType.FileAndConsole, Valrovio.Framework.Diagnostics.EventType.Error);
            }
        }

        /// <summary>
        /// OK is set before Close so the closing form carries a result that differs from the Cancel
        /// set in the Load handler.
        /// </summary>
        private void cmdStartScheduler_Click(object sender, EventArgs e)
        {
            dialogResult = DialogResult.OK;
            this.Close();
        }


    }
}
