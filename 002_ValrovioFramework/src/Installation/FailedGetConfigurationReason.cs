/*
 * Tells whether getting a configuration failed while downloading it or while parsing it.
 */
namespace Valrovio.Framework.Installation
{
    public enum FailedGetConfigurationReason
    {
        FailedToDownloadConfiguration,
        FailedToParseConfiguration
    }
}
