/*
 * Data for the failed-update event: the failure reason, the exception raised, and the installed
 * and latest versions copied from the updater's static fields. The updater sets every property
 * except DownloadURL, which stays null.
 */
using System;

namespace Valrovio.Framework.Installation
{
    /// <summary>
    /// Event argument class that has the failed installation reason, various exceptions that may have caused the failure, and the download path.
    /// It also has the current version and the online version, for interest.
    /// </summary>
    public class FailedUpdateEventArgs : EventArgs
    {
        #region Public Properties
        public FailedInstallReason FailedInstallReason { get; set; }

        public Exception Exception { get; set; }

        public string DownloadURL { get; set; }

        public Version LatestVersion { get; set; }

        public Version InstalledVersion { get; set; }
        #endregion
    }
}
