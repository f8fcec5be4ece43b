using System;

namespace Valrovio.VisualFramework.Components
{
    /// <summary>
    /// Thrown when a save fails and the user declines to reconnect.
    /// </summary>
    public class FailedConnectionException : Exception
    {
        public FailedConnectionException()
            : base("The application was unable to reach the server.")
        {
        }
    }
}
