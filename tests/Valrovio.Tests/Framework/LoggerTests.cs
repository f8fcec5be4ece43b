/*
 * Checks the file and e-mail paths of the diagnostics Logger by reading the log file it writes
 * under the local application data folder, one file per source name.
 */
using System;
using System.IO;
using Valrovio.Framework.Diagnostics;
using Xunit;

namespace Valrovio.Tests.Framework
{
    public class LoggerTests
    {
        private static string LogFile(string source)
        {
            // The log for a source is the file source.log in a Valrovio folder under
            // LocalApplicationData; both tests read it and then delete it.
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Valrovio", source + ".log");
        }

        [Fact]
        public void SendWritesTheMessageToTheLogFile()
        {
            // A GUID in the source name gives each run its own log file, so lines left by earlier
            // runs cannot be counted.
            string source = "fw2b-" + Guid.NewGuid().ToString("N");
            try
            {
                Logger logger = new Logger(source, "127.0.0.1", "to@localhost", "from@localhost", LogType.File);
                logger.SetPrompt(true, "");
                logger.Send("first message");
                logger.Send("second message", LogType.Info, EventType.DB_READ);

                string[] lines = File.ReadAllLines(LogFile(source));
                Assert.Equal(2, lines.Length);
                // A Send with only a message is logged under Universal, and each line ends with
                // the event type, a colon and the message.
                Assert.EndsWith("Universal: first message", lines[0]);
                Assert.EndsWith("DB_READ: second message", lines[1]);
            }
            finally
            {
                File.Delete(LogFile(source));
            }
        }

        [Fact]
        public void AnUnreachableMailServerIsNotedInTheLogFileAndDoesNotThrow()
        {
            string source = "fw2b-" + Guid.NewGuid().ToString("N");
            try
            {
                // Nothing listens on 127.0.0.1:25 here.
                Logger logger = new Logger(source, "127.0.0.1", "to@localhost", "from@localhost", LogType.ByEMAIL);
                // The File flag still writes the entry when the mail server cannot be reached. The
                // failure is noted in the same file, and Send returns normally.
                logger.Send("crash report", LogType.File | LogType.Email, EventType.Exception);

                string log = File.ReadAllText(LogFile(source));
                Assert.Contains("Exception: crash report", log);
                Assert.Contains("Could not reach the e-mail", log);
            }
            finally
            {
                File.Delete(LogFile(source));
            }
        }
    }
}
