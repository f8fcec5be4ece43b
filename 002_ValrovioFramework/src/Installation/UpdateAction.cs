/*
 * Chooses whether an update is only downloaded, or downloaded and then installed.
 */
namespace Valrovio.Framework.Installation
{
    public enum UpdateAction
    {
        DownloadAndInstallUpdate,
        DownloadUpdate
    }
}
