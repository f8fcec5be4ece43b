using System;
using System.Linq;

namespace Valrovio.Framework.Installation
{
    /// <summary>
    /// Event arguments for GetConfigurationSuccessfulEvent 
    /// </summary>
    public class GetConfigurationSuccessfulEventArgs : EventArgs
    {
        /// <summary>
        /// True or False - is there an update available?
        /// </summary>
        public bool IsUpdateAvailable { get; set; }

        /// <summary>
        /// Where the update download is located online.
        /// </summary>
        public string DownloadURL { get; set; }

        /// <summary>
        /// Where the change log is located online.
        /// </summary>
        public string ChangelogURL { get; set; }
        /// <summary>
        /// The configuration's stated latest version that is provided online.
        /// </summary>
        public Version LatestVersion { get; set; }

        /// <summary>
        /// The current installed version.
        /// </summary>
        public Version InstalledVersion { get; set; }

        /// <summary>
        /// Where the configuration file is obtained from.
        /// </summary>
        public string AutoUpdaterConfigURL { get; set; }

        /// <summary>
        /// The mode of update.
        /// </summary>
        public UpdateAction UpdateAction { get; set; }
    }
}
