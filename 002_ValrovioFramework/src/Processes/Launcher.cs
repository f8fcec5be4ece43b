/*
 * Starts external programs, either plainly or hidden with standard output redirected. Both public
 * hidden overloads build their start info through CreateStartInfo and pass it to the private
 * overload, which waits and fills the caller's ProcessResults in place. The credentials overload
 * only adds user, password and domain before that shared step.
 */
using System.Diagnostics;
using System.Security;

namespace Valrovio.Framework.Processes
{
    public static class Launcher
    {
        public static Process StartProcess(string fileName, string arguments, bool useShellExecute)
        {
            return Process.Start(new ProcessStartInfo(fileName, arguments) { UseShellExecute = useShellExecute });
        }

        /// <summary>
        /// Runs the program in a hidden window and waits up to waitForExitSeconds for it. When it
        /// ends in time, results get its standard output and exit code; otherwise the exit code
        /// is -1 and the process keeps running.
        /// </summary>
        public static Process StartProcessWithoutWindow(string fileName, string arguments, int waitForExitSeconds, ProcessResults results)
        {
            return StartProcessWithoutWindow(CreateStartInfo(fileName, arguments), waitForExitSeconds, results);
        }

        /// <summary>
        /// The same, run as another user.
        /// </summary>
        public static Process StartProcessWithoutWindow(string fileName, string arguments, int waitForExitSeconds, string userName, string password, string domain, ProcessResults results)
        {
            ProcessStartInfo startInfo = CreateStartInfo(fileName, arguments);
            startInfo.UserName = userName;
            // ProcessStartInfo.Password takes a SecureString, so the text is copied in one
            // character at a time; a null password gives an empty one.
            startInfo.Password = new SecureString();
            foreach (char c in password ?? string.Empty)
            {
                startInfo.Password.AppendChar(c);
            }
            startInfo.Domain = domain;
            return StartProcessWithoutWindow(startInfo, waitForExitSeconds, results);
        }

        private static ProcessStartInfo CreateStartInfo(string fileName, string arguments)
        {
            // Redirecting standard output and running as another user both need UseShellExecute to
            // be false.
            return new ProcessStartInfo(fileName, arguments)
            {
                UseShellExecute = false,
                CreateNoWindow = true,
                WindowStyle = ProcessWindowStyle.Hidden,
                RedirectStandardOutput = true
            };
        }

        private static Process StartProcessWithoutWindow(ProcessStartInfo startInfo, int waitForExitSeconds, ProcessResults results)
        {
            Process process = Process.Start(startInfo);
            // The output is read asynchronously before waiting, so a child that fills the pipe is
            // not left blocked while this call waits.
            System.Threading.Tasks.Task<string> output = process.StandardOutput.ReadToEndAsync();
            // Seconds become milliseconds here: 30 waits up to 30000 ms.
            if (process.WaitForExit(waitForExitSeconds * 1000))
            {
                results.Output = output.Result;
                results.ExitCode = process.ExitCode;
            }
            else
            {
                // On a timeout, results.Output is left as it was.
                results.ExitCode = -1;
            }
            return process;
        }
    }
}
