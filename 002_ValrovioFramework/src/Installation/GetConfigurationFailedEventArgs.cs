using System;
using System.Linq;

namespace Valrovio.Framework.Installation
{
    /// <summary>
    /// Event arguments for GetConfigurationFailed
    /// </summary>
    public class GetConfigurationFailedEventArgs : EventArgs
    {
        /// <summary>
        /// Why could the application not obtain the update configuration?
        /// </summary>
        public FailedGetConfigurationReason FailedGetConfigurationReason { get; set; }

        /// <summary>
        /// If one - the exception that is resulting from seeking the configuration.
        /// </summary>
        public Exception Exception { get; set; }

        /// <summary>
        /// Where the configuration file is expected to be obtained from.
        /// </summary>
        public string AutoUpdaterConfigURL { get; set; }
    }
}
