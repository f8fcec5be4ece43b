using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using Valrovio.Framework.Configuration;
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
        [Description("Event is raised when the server is successfully connected to. (Background Thread)")]
        public event SuccessfulConnectionEventHandler ConnectionSucceeded;
        [Description("Event is raised when the server has failed to be connected to. (Background Thread)")]
        public event EventHandler ConnectionFailed;
        // Successfully gave up on connection
        [Description("Event is raised when Server variable is not set and when user cancels connection window.")]
        public event EventHandler ConnectionCancelledByUser;
        [Description("Event is raised when the connection manager has finished a connection attempt including success/failure. (Background Thread)")]
        public event EventHandler ConnectionFinished;
        [Description("Event is raised when the before the connection manager has initiated a connection attempt.")]
        public event CancelEventHandler ConnectionBeforeInitiate;
        [Description("Event is raised when connection has changed.")]
        public event CancelEventHandler ConnectionChanged;
        // Public properties
        private IGlobalConfiguration gl;
        private string m_strServer;
        public string Server { get { return m_strServer; } }
        private string m_strPort;
        public string Port { get { return m_strPort; } }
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
                    // ShowDialog blocks until the form closes, so Connect must be called from the
                    // UI thread.
                    DialogResult dr = frmConnectProgram.ShowDialog();

                    // User could have cancelled
                    if (dr == DialogResult.OK)
                    {
                        // Check change event.
                        if (FireConnectionChangedEvent())
                            return;

                        SetConnectionParameters(frmConnectProgram.ServerName, frmConnectProgram.Port);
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
            m_bConnected = false;
            if (ConnectionFailed != null)
            {
                ConnectionFailed(this, new EventArgs());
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

        private void backgroundVerifyDBConnection_DoWork(object sender, DoWorkEventArgs e)
        {
            // This runs on the worker thread, so it must not touch controls.
            e.Result = VerifyDBConnection();
        }

        /// <summary>
        /// When RunWorkerAsync is called from a Windows Forms thread, this handler runs back on
        /// that thread, so the success, failure and finished events are raised there.
        /// </summary>
        private void backgroundVerifyDBConnection_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Result is the boxed bool from DoWork. A false value covers both an unreachable
            // server and a failed query.
            if ((bool)e.Result)
            {
                FireSuccessfulConnectionEvent();
            }
            else
            {
                FireFailedConnectionEvent();
            }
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
