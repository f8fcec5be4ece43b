/*
 * Reads SQL Server settings from the local machine registry and removes instances by running
 * Windows Installer or the setup program. The product-code lookups search the Uninstall registry
 * keys for an entry naming the instance and return that entry's key name, which the msiexec
 * methods take as ProductCode. Each uninstall runs one hidden process, waits up to five minutes
 * and throws if the process does not finish or reports a positive exit code.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Valrovio.Framework.Configuration;
using Valrovio.Framework.Helper;
using Microsoft.Win32;
using System.ServiceProcess;

namespace Valrovio.Framework.Database {

    public class DBInstallation {
        /// <summary>
        /// Reads the TcpPort value under the instance's SuperSocketNetLib\Tcp key, with the
        /// instance name taken from the DB.INSTANCENAME configuration entry. Returns an empty
        /// string when either the key or the value is absent.
        /// </summary>
        public static string GetSQLServerPortNumber(IGlobalConfiguration gl) {

            string r = "";
            string subkey = @"SOFTWARE\Microsoft\Microsoft SQL Server\" + gl["DB.INSTANCENAME"] + @"\MSSQLServer\SuperSocketNetLib\Tcp";

            RegistryKey rk = Registry.LocalMachine.OpenSubKey(subkey);
            if (rk != null) {
                r = rk.GetValue("TcpPort", "").ToString();
            }

            return r;
        }

        public static void UninstallInstanceByProductCode(string ProductCode, string InstanceName) {

            ProcessStartInfo psi = new ProcessStartInfo();
            psi.FileName = "msiexec.exe";
            psi.UseShellExecute = false;
            psi.WindowStyle = ProcessWindowStyle.Hidden;
            // /qn runs without UI and /x removes the product. REMOVE=ALL and INSTANCENAME are
            // passed as installer properties, with the name quoted so that spaces survive.
            psi.Arguments = string.Format(@"/qn /x {0} REMOVE=ALL INSTANCENAME=""{1}"" ", ProductCode, InstanceName);

            Process p = Process.Start(psi);

            // 300000 ms is five minutes. Only a positive exit code counts as failure; zero and
            // negative codes return normally.
            if (p.WaitForExit(300000)) {
                if (p.ExitCode > 0) {
                    throw new Exception("UnInstall failed to remove instance response. Exit code: " + p.ExitCode.ToString());
                }
            } else {
                throw new Exception("UnInstall timed out without response. Exit code: " + p.ExitCode.ToString());
            }

        }

        public static void Uninstall2008InstanceWithSetup(string targetDirectoryOfSetup, string instanceName) {

            // The service name is MSSQL$ followed by the instance name. Stop throws if the service
            // is missing or cannot be stopped, and WaitForStatus throws if it is not stopped
            // within three minutes, so setup only starts after the service has stopped.
            ServiceController controller = new ServiceController(string.Format("MSSQL${0}", instanceName));
            controller.Stop();
            TimeSpan timeout = new TimeSpan(0, 3, 0);
            controller.WaitForStatus(ServiceControllerStatus.Stopped, timeout);

            string filename = "SQLEXPR_x86_ENU.exe";

            ProcessStartInfo psi = new ProcessStartInfo();
            psi.WorkingDirectory = targetDirectoryOfSetup;
            psi.FileName = filename;
            // Shell execute is needed here because only then is WorkingDirectory used to locate
            // the setup executable by its bare file name.
            psi.UseShellExecute = true;
            psi.WindowStyle = ProcessWindowStyle.Hidden;
            psi.Arguments = string.Format(@"/Q /HIDECONSOLE /ACTION=UnInstall /FEATURES=SQLEngine /Instancename={0}", instanceName);

            Process p = Process.Start(psi);

            if (p.WaitForExit(300000)) {
                if (p.ExitCode > 0) {
                    throw new Exception("UnInstall failed to remove instance response. Exit code: " + p.ExitCode.ToString());
                }
            } else {
                throw new Exception("UnInstall timed out without response. Exit code: " + p.ExitCode.ToString());
            }

        }

        public static void UninstallInstance2008ByProductCode(string ProductCode, string InstanceName) {

            ServiceController controller = new ServiceController(string.Format("MSSQL${0}", InstanceName));
            controller.Stop();
            TimeSpan timeout = new TimeSpan(0, 3, 0);
            controller.WaitForStatus(ServiceControllerStatus.Stopped, timeout);

            ProcessStartInfo psi = new ProcessStartInfo();
            psi.FileName = "msiexec.exe";
            psi.UseShellExecute = false;
            psi.WindowStyle = ProcessWindowStyle.Hidden;
            // No INSTANCENAME property is passed here; the product code alone selects what is
            // removed.
            psi.Arguments = string.Format(@"/qn /x {0}", ProductCode);

            Process p = Process.Start(psi);

            if (p.WaitForExit(300000)) {
                if (p.ExitCode > 0) {
                    throw new Exception("UnInstall failed to remove instance response. Exit code: " + p.ExitCode.ToString());
                }
            } else {
                throw new Exception("UnInstall timed out without response. Exit code: " + p.ExitCode.ToString());
            }

        }

        public static string GetInstanceProductCode(string InstanceName) {

            // The native Uninstall key is tried first, then its Wow6432Node twin, so entries
            // written by 32-bit installers on 64-bit Windows are found as well.
            List<string> subkeys = new List<string>(2);
            subkeys.Add(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall");
            subkeys.Add(@"SOFTWARE\Wow6432Node\Microsoft\Windows\CurrentVersion\Uninstall");

            RegistryKey rkRoot = Registry.LocalMachine;

            foreach (string subkey in subkeys) {
                RegistryKey rk = rkRoot.OpenSubKey(subkey);

                if (rk != null) {

                    string findname = "DisplayName";
                    string findvalue = string.Format("Microsoft SQL Server 2005 Express Edition ({0})", InstanceName);

                    string path = RegistryHelper.SearchSubKeysForValue(rk, findname, findvalue);

                    if (!string.IsNullOrEmpty(path)) {
                        // Keeps the text after the last backslash of the matched path:
                        // ...\Uninstall\{X} gives {X}. A path with no backslash is returned whole,
                        // because LastIndexOf gives -1.
                        string guid = path.Substring(path.LastIndexOf("\\") + 1);
                        return guid;
                    }
                }
            }

            return null;

        }

        public static string GetInstance2008ProductCode(string InstanceName) {

            List<string> subkeys = new List<string>(2);
            subkeys.Add(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall");
            subkeys.Add(@"SOFTWARE\Wow6432Node\Microsoft\Windows\CurrentVersion\Uninstall");

            RegistryKey rkRoot = Registry.LocalMachine;

            foreach (string subkey in subkeys) {
                RegistryKey rk = rkRoot.OpenSubKey(subkey);

                if (rk != null) {

                    // Matches an InstanceId value equal to the instance name instead of a display
                    // name. The search and the handling of the result otherwise mirror
                    // GetInstanceProductCode.
                    string findname = "InstanceId";
                    string findvalue = string.Format("{0}", InstanceName);

                    string path = RegistryHelper.SearchSubKeysForValue(rk, findname, findvalue);

                    if (!string.IsNullOrEmpty(path)) {
                        string guid = path.Substring(path.LastIndexOf("\\") + 1);
                        return guid;
                    }

                }
            }

            return null;
        }
    }
}
