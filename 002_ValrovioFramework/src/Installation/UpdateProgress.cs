/*
 * Update stages from start through download to installer launch, with failure values.
 */
namespace Valrovio.Framework.Installation
{
    public enum UpdateProgress
    {
        InitiatingUpdate,
        StartingDownload,
        DownloadedSuccessfully,
        FailedDownloading,
        StartingInstaller,
        FailedStartingInstaller,
        StartedInstaller
    }
}
