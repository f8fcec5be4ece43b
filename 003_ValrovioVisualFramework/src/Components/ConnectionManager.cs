using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using Valrovio.Framework.Configuration;
using Valrovio.VisualFramework.AccountsWebService;
using DevExpress.XtraEditors;

namespace Valrovio.VisualFramework.Components
{
    public class ConnectionManager : Component
    {
        private System.ComponentModel.IContainer components = null;
        // Background Worker
        private BackgroundWorker backgroundVerifyDBConnection;
        // Event Handlers
        public delegate void SuccessfulConnectionEventHandler(object sender, ConnectionEventArgs e);
        public delegate void FailedConnectionEventHandler(object sender, FailedConnectionEventArgs e);
        /// <summary>
        /// Why a connection attempt failed: the database server, or (with EnableInternetLogin) the
        /// online account service not answering or refusing the account name and password.
        /// </summary>
        public enum ConnectionResult { ConnectionFailure, ValrovioAccountWebServiceUnavailable, IncorrectLogin }
        [Description("Event is raised when the server is successfully connected to. (Background Thread)")]
        public event SuccessfulConnectionEventHandler ConnectionSucceeded;
        [Description("Event is raised when the server has failed to be connected to. (Background Thread)")]
        public event FailedConnectionEventHandler ConnectionFailed;
        // Successfully gave up on connection
        [Description("Event is raised when Server variable is not set and when user cancels connection window.")]
        public event EventHandler ConnectionCancelledByUser;
        [Description("Event is raised when the connection manager has finished a connection attempt including success/failure. (Background Thread)")]
        public event EventHandler ConnectionFinished;
        [Description("Event is raised when the before the connection manager has initiated a connection attempt.")]
        public event CancelEventHandler ConnectionBeforeInitiate;
        [Description("Event is raised when connection has changed.")]
        public event CancelEventHandler ConnectionChanged;
        [Description("Event is raised just before the connection window is shown.")]
        public event EventHandler ConnectionFormShowing;
        [Description("Event is raised when a lost connection has been reestablished.")]
        public event EventHandler ConnectionReestablished;
        [Description("Event is raised before a lost connection is reestablished. (Can be cancelled)")]
        public event CancelEventHandler ConnectionBeforeReestablish;
        // Public properties
        private IGlobalConfiguration gl;
        private string m_strServer;
        public string Server { get { return m_strServer; } set { m_strServer = value; } }
        private string m_strPort;
        public string Port { get { return m_strPort; } set { m_strPort = value; } }
        private string m_strDebugServer;
        public string DebugServer { get { return m_strDebugServer; } set { m_strDebugServer = value; } }
        private string m_strDebugPort;
        public string DebugPort { get { return m_strDebugPort; } set { m_strDebugPort = value; } }
        private bool m_bIsDebug = false;
        public bool IsDebug { get { return m_bIsDebug; } set { m_bIsDebug = value; } }
        // Remember what changed, so repeat calls can be blocked.
        private bool m_bDirtyConnection = false;
        private bool m_bConnected = false;
        public bool IsConnected { get { return m_bConnected; } }
        // Set by ReestablishConnection, so the finished attempt reports ConnectionReestablished
        // instead of ConnectionSucceeded.
        private bool m_bReestablishing = false;
        /// <summary>
        /// Owner of the connection window.
        /// </summary>
        public Control ContainerControl { get; set; }
        public string AccountName { get; set; }
        public string AccountPassword { get; set; }
        public bool SaveAccountInformation { get; set; }
        public bool EnableInternetLogin { get; set; }
        public string DebugAccountName { get; set; }
        public string DebugAccountPassword { get; set; }
        public string Instance { get; set; }
        public string Database { get; set; }
        public string DBUsername { get; set; }
        public string DBPassword { get; set; }

        public string ConnectionString
        {
            get
            {
                // gl is set only by Connect, so this needs a prior Connect call.
                return (gl.SqlConnection(m_strServer, m_strPort));
            }
        }

        #region Constructor/Dispose/Init

        public ConnectionManager()
        {
            // This class is setup to run in the background.
            InitializeComponent();
        }

        public ConnectionManager(IContainer container)
        {
            #region Windows Forms Designer support
            container.Add(this);
            InitializeComponent();
            #endregion
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.backgroundVerifyDBConnection = new System.ComponentModel.BackgroundWorker();
            // 
            // backgroundVerifyDBConnection
            // 
            this.backgroundVerifyDBConnection.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundVerifyDBConnection_DoWork);
            this.backgroundVerifyDBConnection.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundVerifyDBConnection_RunWorkerCompleted);
        }

        #endregion

        #region Connection

        private void SetConnectionParameters(string Server, string Port)
        {
            // Any difference from the previous values counts as a change, and the first call
            // always does because the fields start null. Example: "db1"/"1433" followed by
            // "db1"/"1433" gives false. Success listeners see this as HasConnectionChanged.
            m_bDirtyConnection = ((Server != m_strServer || Port != m_strPort) ? true : false);
            m_strServer = Server;
            m_strPort = Port;
        }

        /// <summary>
        /// Notify all listeners that connection failed.
        /// </summary>
        public void NotifyConnectionFailure()
        {
            // This uses the same order as a completed worker: failure first, then finished.
            FireFailedConnectionEvent();
            FireConnectionFinishedEvent();
        }

        /// <summary>
        /// Attempt to connect to the Server and Port set on this component.
        /// </summary>
        public void Connect(IGlobalConfiguration globalconfiguration, bool AlwaysShowConnectionForm)
        {
            Connect(globalconfiguration, AlwaysShowConnectionForm, ContainerControl);
        }

        /// <summary>
        /// Attempt to connect to the Server and Port set on this component, with Owner as the
        /// owner of the connection window.
        /// </summary>
        public void Connect(IGlobalConfiguration globalconfiguration, bool AlwaysShowConnectionForm, Control Owner)
        {
            ContainerControl = Owner;
            m_bReestablishing = false;
            Connect(globalconfiguration, m_strServer, m_strPort, AlwaysShowConnectionForm);
        }

        /// <summary>
        /// Connect again to the last server after the connection was lost. Success raises
        /// ConnectionReestablished, failure ConnectionFailed; ConnectionFinished follows either.
        /// </summary>
        public void ReestablishConnection(Control Owner)
        {
            CancelEventArgs pev = new CancelEventArgs(false);
            if (ConnectionBeforeReestablish != null)
                ConnectionBeforeReestablish(this, pev);
            if (pev.Cancel)
                return;

            ContainerControl = Owner;
            m_bReestablishing = true;
            Connect(gl, m_strServer, m_strPort, false);
        }

        /// <summary>
        /// Take values and attempt to connect
        /// </summary>
        /// <param name="Server"></param>
        /// <param name="Port"></param>
        public void Connect(IGlobalConfiguration globalconfiguration, string Server, string Port, bool AlwaysShowConnectionForm)
        {
            // A listener that sets Cancel stops the attempt before gl is replaced, and no Finished
            // event follows.
            if (FireConnectionBeforeInitiateEvent())
                return;

            // Get GlobalConfiguration
            gl = globalconfiguration;

            // New attempt
            if (IsDebug)
            {
                // Debug mode ignores the Server and Port arguments and skips the form and the
                // ConnectionChanged event.
                SetConnectionParameters(DebugServer, DebugPort);
                gl.ConnectionStringValue = ConnectionString;
            }
            else
            {
                // Not debugging, attempt connection
                if (String.IsNullOrEmpty(Server) || AlwaysShowConnectionForm)
                {

                    // Server not set, prompt the user for server name
                    frmConnect frmConnectProgram = new frmConnect(gl, Server, Port);
                    if (EnableInternetLogin)
                        frmConnectProgram.AskAccount(AccountName, AccountPassword, SaveAccountInformation);
                    // ShowDialog blocks until the form closes, so Connect must be called from the
                    // UI thread.
                    if (ConnectionFormShowing != null)
                        ConnectionFormShowing(this, new EventArgs());
                    DialogResult dr = frmConnectProgram.ShowDialog(ContainerControl);

                    // User could have cancelled
                    if (dr == DialogResult.OK)
                    {
                        // Check change event.
                        if (FireConnectionChangedEvent())
                            return;

                        SetConnectionParameters(frmConnectProgram.ServerName, frmConnectProgram.Port);
                        if (EnableInternetLogin)
                        {
                            AccountName = frmConnectProgram.AccountName;
                            AccountPassword = frmConnectProgram.AccountPassword;
                            SaveAccountInformation = frmConnectProgram.SaveAccountInformation;
                        }
                    }
                    else
                    {
                        if (ConnectionCancelledByUser != null)
                        {
                            ConnectionCancelledByUser(this, new EventArgs());
                        }
                        // The worker is never started on this path, so neither Failed nor Finished
                        // is raised.
                        return;
                    }
                }
                else
                {

                    // Fire Connectiong Changed Event
                    if (FireConnectionChangedEvent())
                        return;

                    // Server is set, just attempt to connect!
                    SetConnectionParameters(Server, Port);
                }
            }

            // A second call while the worker is still busy throws InvalidOperationException.
            backgroundVerifyDBConnection.RunWorkerAsync();
        }

        public void FireUserCancelledEvent()
        {
            if (ConnectionCancelledByUser != null)
            {
                ConnectionCancelledByUser(this, new EventArgs());
            }
        }

        public void FireSuccessfulConnectionEvent()
        {
            // Fire EventHandler
            m_bConnected = true;
            // IsConnected is updated even when nobody listens.
            if (ConnectionSucceeded != null)
            {
                ConnectionEventArgs e = new ConnectionEventArgs();
                e.HasConnectionChanged = m_bDirtyConnection;
                ConnectionSucceeded(this, e);
            }
        }

        public void FireFailedConnectionEvent()
        {
            FireFailedConnectionEvent(new FailedConnectionEventArgs(ConnectionResult.ConnectionFailure));
        }

        private void FireFailedConnectionEvent(FailedConnectionEventArgs e)
        {
            m_bConnected = false;
            if (ConnectionFailed != null)
            {
                ConnectionFailed(this, e);
            }
        }

        public void FireConnectionFinishedEvent()
        {
            if (ConnectionFinished != null)
            {
                ConnectionFinished(this, new EventArgs());
            }
        }

        public bool FireConnectionChangedEvent()
        {
            CancelEventArgs pev = new CancelEventArgs(false);
            if (ConnectionChanged != null)
            {
                ConnectionChanged(this, pev);
                // All handlers share one args object, so the last one to set Cancel decides.
                return pev.Cancel;
            }
            return false;
        }

        public bool FireConnectionBeforeInitiateEvent()
        {
            // For those who wish to interrupt the connection
            if (ConnectionBeforeInitiate != null)
            {
                // Allow caller to cancel.
                CancelEventArgs pev = new CancelEventArgs(false);
                ConnectionBeforeInitiate(this, pev);
                return pev.Cancel;
            }
            return false;
        }

        private bool VerifyDBConnection()
        {
            // used to verify if the database server can be reached
            bool IsGood = false;
            SqlDataReader DataReader_Verify;
            SqlConnection VerifyConnection = new SqlConnection(gl.SqlConnection(m_strServer, m_strPort));


            SqlCommand VerifyCommand = new SqlCommand("SELECT getdate() as dateverify", VerifyConnection);

            // Open Database Connection
            try
            {
                VerifyConnection.Open();
            }
            catch
            {
                // Any exception while opening counts as unreachable.
                return IsGood;
            }

            try
            {
                // CloseConnection closes the connection together with the reader. The Close in
                // finally still runs when ExecuteReader throws, and closing twice is allowed.
                DataReader_Verify = VerifyCommand.ExecuteReader(CommandBehavior.CloseConnection);
                // One row from the server date query proves the server answers. Its value is never
                // used.
                if (DataReader_Verify.Read())
                {
                    IsGood = true;
                }
                DataReader_Verify.Close();
            }
            catch (Exception ex)
            {
                // Query errors go only to debug output, and the result stays false.
                System.Diagnostics.Debug.WriteLine("*** Error - " +
                    ex.Message + " ***");
            }
            finally
            {
                VerifyConnection.Close();
            }

            return IsGood;
        }

        /// <summary>
        /// Checks the account name and password at the online account service: at
        /// HOSTED.LOGINURL1, then at HOSTED.LOGINURL2 when the first does not answer, each within
        /// HOSTED.LOGINURLTIMEOUT milliseconds. Null when the service accepts them.
        /// </summary>
        private FailedConnectionEventArgs VerifyAccount()
        {
            string errors = "";
            foreach (string url in new string[] { gl["HOSTED.LOGINURL1"], gl["HOSTED.LOGINURL2"] })
            {
                try
                {
                    using (ConnectWebService service = new ConnectWebService())
                    {
                        service.Url = url;
                        service.Timeout = (int)gl.Value["HOSTED.LOGINURLTIMEOUT"];
                        return service.Login(AccountName, AccountPassword) ? null : new FailedConnectionEventArgs(ConnectionResult.IncorrectLogin);
                    }
                }
                catch (Exception ex)
                {
                    // Any exception (no answer, timeout, an answer that is no login result)
                    // counts as this address being unavailable.
                    errors += "\n" + url + ": " + ex.Message;
                }
            }
            return new FailedConnectionEventArgs(ConnectionResult.ValrovioAccountWebServiceUnavailable) { ErrorString = errors };
        }

        private void backgroundVerifyDBConnection_DoWork(object sender, DoWorkEventArgs e)
        {
            // This runs on the worker thread, so it must not touch controls. The result is null
            // on success, else why the attempt failed; an online account is checked first.
            FailedConnectionEventArgs failure = EnableInternetLogin ? VerifyAccount() : null;
            e.Result = failure ?? (VerifyDBConnection() ? null : new FailedConnectionEventArgs(ConnectionResult.ConnectionFailure));
        }

        /// <summary>
        /// When RunWorkerAsync is called from a Windows Forms thread, this handler runs back on
        /// that thread, so the success, failure and finished events are raised there.
        /// </summary>
        private void backgroundVerifyDBConnection_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Result is null from DoWork on success. A ConnectionFailure covers both an
            // unreachable server and a failed query.
            FailedConnectionEventArgs failure = (FailedConnectionEventArgs)e.Result;
            if (failure == null && m_bReestablishing)
            {
                m_bConnected = true;
                if (ConnectionReestablished != null)
                    ConnectionReestablished(this, new EventArgs());
            }
            else if (failure == null)
            {
                FireSuccessfulConnectionEvent();
            }
            else
            {
                FireFailedConnectionEvent(failure);
            }
            m_bReestablishing = false;
            // Finished always follows either success or failure.
            FireConnectionFinishedEvent();
        }

        #endregion

        /// <summary>
        /// Yes means the caller should reconnect. Acting on the answer is left to the caller.
        /// </summary>
        public static DialogResult PromptConnectionFailed()
        {
            return XtraMessageBox.Show("The application was unable to reach the server. In most cases this is caused by a disconnected network connection or a server being offline.\nWould you like to try again.\n\nYes - Attempt to reconnect and commit changes.\nNo - Do not reconnect and lose changes.",
                 "Connection Lost", MessageBoxButtons.YesNo);
        }

    }
}
