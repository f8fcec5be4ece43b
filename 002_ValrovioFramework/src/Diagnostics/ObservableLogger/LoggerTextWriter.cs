using System.IO;
using System.Text;

namespace Valrovio.Framework.Diagnostics.ObservableLogger
{
    /// <summary>
    /// A TextWriter that sends each line written to it to the Logger at one verbosity level.
    /// </summary>
    public class LoggerTextWriter : TextWriter
    {
        private readonly int _verbosityLevel;
        private readonly StringBuilder _line = new StringBuilder();

        public LoggerTextWriter(int verbosityLevel)
        {
            _verbosityLevel = verbosityLevel;
        }

        public override Encoding Encoding
        {
            get { return Encoding.Unicode; }
        }

        public override void Write(char value)
        {
            if (value == '\n')
            {
                Logger.LogMessage(_verbosityLevel, _line.ToString().TrimEnd('\r'));
                _line.Clear();
            }
            else
            {
                _line.Append(value);
            }
        }
    }
}
