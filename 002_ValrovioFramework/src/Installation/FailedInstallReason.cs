/*
 * Tells whether an install failed while downloading the installer or while starting it.
 */
namespace Valrovio.Framework.Installation
{
    public enum FailedInstallReason
    {
        FailedToDownloadInstaller,
        FailedToStartInstaller
    }
}
