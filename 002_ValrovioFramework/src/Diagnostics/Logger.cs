using System;
using System.Collections.Specialized;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Reflection;
using System.Windows.Forms;

namespace Valrovio.Framework.Diagnostics
{
    /// <summary>
    /// Where a message goes. The first five members are the targets; the others are the
    /// combinations callers name, by purpose or by severity.
    /// </summary>
    [Flags]
    public enum LogType
    {
        Console = 1,
        File = 2,
        /// <summary>Shown only while prompting is on (see Logger.SetPrompt).</summary>
        MessageBox = 4,
        EventLog = 8,
        /// <summary>Sent to the SMTP server given to the Logger's constructor.</summary>
        Email = 16,

        FILE = File,
        LogTarget = File,
        ByEMAIL = Email,
        FileAndConsole = File | Console,
        Both = File | MessageBox,
        Info = File,
        Information = File,
        Trace = File,
        Question = File | MessageBox,
        Error = File | EventLog | MessageBox,
        ERROR = Error,
        DATABASE = Error,
        Critical = Error | Email,
        Fatal = Critical,
        CrashReport = Critical
    }

    /// <summary>
    /// What a message is about; it heads the message and decides its event log entry type.
    /// </summary>
    public enum EventType
    {
        Universal,
        Application_Event,
        DatabaseConnection,
        DB_READ,
        Detail,
        Details,
        Error,
        ERROR,
        EventHandler,
        Exception,
        Main,
        Report,
        subRoutine,
        System,
        UnhandledException,
        UserAction,
        View,
        Warning
    }

    /// <summary>
    /// Sends messages to the console, a log file, a message box, the event log and e-mail. The log
    /// file is %LOCALAPPDATA%\Valrovio\&lt;source&gt;.log; a target that fails is noted there and
    /// never throws into the caller.
    /// </summary>
    public class Logger
    {
        private static readonly object s_lock = new object();

        private readonly string m_strSource;
        private readonly string m_strSmtpServer;
        private readonly string m_strReportToEmail;
        private readonly string m_strReportFromEmail;
        private readonly LogType m_defaultTarget;
        private bool m_bPrompt = true;
        private string m_strPrompt = string.Empty;

        /// <summary>
        /// The error-report page PostToWebAndEventLog posts to; read from the program's .config
        /// appSettings key "LOGGER.WEBURI" unless set here.
        /// </summary>
        public static string ErrorReportUri { get; set; } = ConfigurationManager.AppSettings["LOGGER.WEBURI"];

        public Logger(string Source, string SmtpServer, string ReportToEmail, string ReportFromEmail, LogType DefaultTarget)
        {
            m_strSource = Source;
            m_strSmtpServer = SmtpServer;
            m_strReportToEmail = ReportToEmail;
            m_strReportFromEmail = ReportFromEmail;
            m_defaultTarget = DefaultTarget;
        }

        public void SetPrompt(bool Prompt)
        {
            SetPrompt(Prompt, string.Empty);
        }

        /// <summary>
        /// Turns the message box on or off for the following messages; a non-blank text is shown
        /// in it instead of the message.
        /// </summary>
        public void SetPrompt(bool Prompt, string PromptText)
        {
            m_bPrompt = Prompt;
            m_strPrompt = PromptText;
        }

        public void Send(string Message)
        {
            Send(Message, m_defaultTarget);
        }

        public void Send(string Message, LogType Type)
        {
            Send(Message, Type, EventType.Universal);
        }

        public void Send(string Message, LogType Type, EventType Event)
        {
            EventLogEntryType entryType = (Type & LogType.Error) == LogType.Error || Event == EventType.Error || Event == EventType.ERROR
                || Event == EventType.Exception || Event == EventType.UnhandledException ? EventLogEntryType.Error
                : Event == EventType.Warning ? EventLogEntryType.Warning : EventLogEntryType.Information;
            string text = Event + ": " + Message;

            if ((Type & LogType.Console) != 0)
            {
                Console.WriteLine(text);
            }

            if ((Type & LogType.File) != 0)
            {
                WriteFile(m_strSource, text);
            }

            if ((Type & LogType.EventLog) != 0)
            {
                Try(m_strSource, "event log", () => EventLog.WriteEntry(m_strSource, text, entryType));
            }

            if ((Type & LogType.Email) != 0)
            {
                Try(m_strSource, "e-mail", () =>
                {
                    using (SmtpClient smtp = new SmtpClient(m_strSmtpServer) { Timeout = 10000 })
                    {
                        smtp.Send(m_strReportFromEmail, m_strReportToEmail, m_strSource + " " + entryType + " (" + Event + ")", Message);
                    }
                });
            }

            if ((Type & LogType.MessageBox) != 0 && m_bPrompt)
            {
                Try(m_strSource, "message box", () => MessageBox.Show(
                    string.IsNullOrWhiteSpace(m_strPrompt) ? Message : m_strPrompt, m_strSource, MessageBoxButtons.OK,
                    entryType == EventLogEntryType.Error ? MessageBoxIcon.Error : entryType == EventLogEntryType.Warning ? MessageBoxIcon.Warning : MessageBoxIcon.Information));
            }
        }

        public static void PostToEventLog(EventLogEntryType Type, string Message)
        {
            string source = ProgramSource();
            Try(source, "event log", () => EventLog.WriteEntry(source, Message, Type));
        }

        public static void PostToEventLog(EventLogEntryType Type, Exception Error)
        {
            PostToEventLog(Type, Error.ToString());
        }

        /// <summary>
        /// Writes the message to the event log and posts it (fields source, type, message) to the
        /// page at ErrorReportUri.
        /// </summary>
        public static void PostToWebAndEventLog(EventLogEntryType Type, string Message)
        {
            string source = ProgramSource();
            PostToEventLog(Type, Message);
            Try(source, "error-report page", () =>
            {
                if (string.IsNullOrEmpty(ErrorReportUri))
                {
                    throw new InvalidOperationException("No error-report address is set (appSettings LOGGER.WEBURI).");
                }

                using (WebClient web = new WebClient())
                {
                    web.UploadValues(ErrorReportUri, new NameValueCollection { { "source", source }, { "type", Type.ToString() }, { "message", Message } });
                }
            });
        }

        public static void PostToWebAndEventLog(EventLogEntryType Type, Exception Error)
        {
            PostToWebAndEventLog(Type, Error.ToString());
        }

        /// <summary>
        /// The static posts name the program's main module, as the callers' instances do.
        /// </summary>
        private static string ProgramSource()
        {
            Assembly entry = Assembly.GetEntryAssembly();
            return entry == null ? "Valrovio" : entry.ManifestModule.Name;
        }

        private static void Try(string Source, string Target, Action Deliver)
        {
            try
            {
                Deliver();
            }
            catch (Exception e)
            {
                WriteFile(Source, "Could not reach the " + Target + ": " + e.Message);
            }
        }

        private static void WriteFile(string Source, string Text)
        {
            try
            {
                string directory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Valrovio");
                lock (s_lock)
                {
                    Directory.CreateDirectory(directory);
                    File.AppendAllText(Path.Combine(directory, Source + ".log"), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss ") + Text + Environment.NewLine);
                }
            }
            catch (Exception)
            {
                // The log file is the last resort; a message it cannot take is dropped.
            }
        }
    }
}
