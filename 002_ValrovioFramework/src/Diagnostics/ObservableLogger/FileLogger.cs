using System;
using System.Diagnostics;
using System.IO;

namespace Valrovio.Framework.Diagnostics.ObservableLogger
{
    /// <summary>
    /// Appends each message as a line to a file in FileNameLocation named by FileFormat, where {0}
    /// is today's date in FileDateFormat and {1} the process id.
    /// </summary>
    public class FileLogger : ILogger
    {
        private readonly object _lock = new object();

        public string FileFormat { get; set; }
        public string FileNameLocation { get; set; }
        public string FileDateFormat { get; set; }

        public void ProcessLogMessage(int verbosityLevel, string message, EventLogEntryType eventLogEntryType)
        {
            DateTime now = DateTime.Now;
            string fileName = string.Format(FileFormat, now.ToString(FileDateFormat), Process.GetCurrentProcess().Id);
            string line = string.Format("{0:yyyy-MM-dd HH:mm:ss.fff}\t{1}\t{2}\t{3}{4}", now, eventLogEntryType, verbosityLevel, message, Environment.NewLine);
            lock (_lock)
            {
                Directory.CreateDirectory(FileNameLocation);
                File.AppendAllText(Path.Combine(FileNameLocation, fileName), line);
            }
        }
    }
}
