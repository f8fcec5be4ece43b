using System;
using System.IO;

namespace Valrovio.Tests.WindowsHosts
{
    /// <summary>
    /// Puts the stand-ins of stubs/WindowsHosts (netsh, msiexec.exe) first on this process's PATH and gives
    /// them, and the service control manager stand-in, one fresh folder for their records.
    /// </summary>
    internal static class WindowsHostsStandIns
    {
        public static readonly string State;

        /// <summary>Called first by every test that reaches a stand-in; the work is done once, above.</summary>
        public static void Prepare()
        {
        }

        static WindowsHostsStandIns()
        {
            string dir = Path.GetDirectoryName(typeof(WindowsHostsStandIns).Assembly.Location);
            while (!Directory.Exists(Path.Combine(dir, "stubs", "WindowsHosts")))
            {
                dir = Path.GetDirectoryName(dir);
            }
            Environment.SetEnvironmentVariable("PATH", Path.Combine(dir, "stubs", "WindowsHosts") + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
            State = Path.Combine(Path.GetTempPath(), "valrovio-windows-hosts-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("WINDOWS_HOSTS_STATE", State);
        }
    }
}
