using System.Diagnostics;

namespace Valrovio.Framework.Diagnostics.ObservableLogger
{
    /// <summary>
    /// An observer the Logger hands each message to.
    /// </summary>
    public interface ILogger
    {
        void ProcessLogMessage(int verbosityLevel, string message, EventLogEntryType eventLogEntryType);
    }
}
