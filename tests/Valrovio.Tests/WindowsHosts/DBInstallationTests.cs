/*
 * Installs a package with msiexec under a fresh product code whose DisplayName carries a random
 * instance name. It then checks that DBInstallation finds that product code by instance,
 * uninstalls it, no longer finds it, and throws on a second uninstall.
 */
using System;
using System.Diagnostics;
using Valrovio.Framework.Database;
using Xunit;

namespace Valrovio.Tests.WindowsHosts
{
    public class DBInstallationTests
    {
        [Fact]
        public void InstalledInstanceIsFoundAndUninstalled()
        {
            // The eight-character GUID suffix keeps each run's instance name distinct.
            string instance = "VALROVIO" + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpperInvariant();
            string productCode = "{" + Guid.NewGuid().ToString().ToUpperInvariant() + "}";
            WindowsHostsStandIns.Prepare();
            using (Process setup = Process.Start(new ProcessStartInfo("msiexec.exe",
                string.Format("/qn /i {0} \"DisplayName=Microsoft SQL Server 2005 Express Edition ({1})\"", productCode, instance)) { UseShellExecute = false }))
            {
                setup.WaitForExit();
            }

            string found = DBInstallation.GetInstanceProductCode(instance);
            // Compared ignoring case, since found may differ in case from the upper-case code that
            // was installed.
            Assert.Equal(productCode, found, StringComparer.OrdinalIgnoreCase);

            DBInstallation.UninstallInstanceByProductCode(found, instance);

            Assert.Null(DBInstallation.GetInstanceProductCode(instance));
            // A second uninstall of the same code throws an Exception whose message begins with
            // the fixed text.
            Exception again = Assert.Throws<Exception>(() => DBInstallation.UninstallInstanceByProductCode(found, instance));
            Assert.StartsWith("UnInstall failed to remove instance response.", again.Message);
        }
    }
}
