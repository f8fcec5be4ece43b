/*
 * Implements ILogger by writing each message to the EventLog instance given at construction, with
 * the entry type passed in; the verbosity level plays no part in the entry.
 */
using System.Diagnostics;

namespace Valrovio.Framework.Diagnostics.ObservableLogger
{
    /// <summary>
    /// Writes each message to an event log.
    /// </summary>
    public class EventLogLogger : ILogger
    {
        private readonly EventLog _eventLog;

        public EventLogLogger(EventLog eventLog)
        {
            _eventLog = eventLog;
        }

        public void ProcessLogMessage(int verbosityLevel, string message, EventLogEntryType eventLogEntryType)
        {
            _eventLog.WriteEntry(message, eventLogEntryType);
        }
    }
}
