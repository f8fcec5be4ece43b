using System;

namespace Valrovio.VisualFramework.Components
{
    /// <summary>
    /// Arguments of ConnectionManager.ConnectionSucceeded.
    /// </summary>
    public class ConnectionEventArgs : EventArgs
    {
        /// <summary>
        /// True when the server or port differs from the previous attempt.
        /// </summary>
        public bool HasConnectionChanged;
    }
}
