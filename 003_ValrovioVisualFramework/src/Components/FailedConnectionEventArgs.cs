using System;

namespace Valrovio.VisualFramework.Components
{
    /// <summary>
    /// Arguments of ConnectionManager.ConnectionFailed.
    /// </summary>
    public class FailedConnectionEventArgs : EventArgs
    {
        private ConnectionManager.ConnectionResult m_ConnectionResult;
        public ConnectionManager.ConnectionResult ConnectionResult { get { return m_ConnectionResult; } }
        public string ErrorString { get; set; }

        public FailedConnectionEventArgs(ConnectionManager.ConnectionResult ConnectionResult)
        {
            m_ConnectionResult = ConnectionResult;
        }
    }
}
