/*
 * Tests ServiceConfiguration by installing a uniquely named service and reading its tab-separated
 * record back from services.tsv in the WindowsHostsStandIns.State folder. Successful calls return
 * true and change the record. A change before installation, a second install under the same name
 * and a BootStart change all return false.
 */
using System;
using System.IO;
using System.Linq;
using Valrovio.Framework.Service;
using Xunit;

namespace Valrovio.Tests.WindowsHosts
{
    public class ServiceConfigurationTests
    {
        private readonly ServiceConfiguration services = new ServiceConfiguration();
        /// <summary>
        /// xUnit builds a new instance per test, so each test gets its own GUID-based service name
        /// and a fresh Prepare call.
        /// </summary>
        private readonly string name = "ValrovioTest" + Guid.NewGuid().ToString("N");

        public ServiceConfigurationTests()
        {
            WindowsHostsStandIns.Prepare();
        }

        // The stand-in's record of the service: name, display name, type, start, error control, path, account.
        private string[] Recorded()
        {
            // Single requires exactly one line whose first field is this service's name, and
            // throws if there is none or more than one.
            return File.ReadAllLines(Path.Combine(WindowsHostsStandIns.State, "services.tsv"))
                .Select(l => l.Split('\t')).Single(f => f[0] == name);
        }

        [Fact]
        public void StartTypeIsChangedOnAnInstalledService()
        {
            Assert.True(services.InstallService("/opt/valrovio/agent", name, "Valrovio agent", null, null));
            // Index 3 is the start type as recorded right after install.
            Assert.Equal("3", Recorded()[3]);

            Assert.True(services.ChangeService(ServiceConfiguration.ServiceControlType.ServiceNoChange, ServiceConfiguration.ServiceStartType.AutoStart,
                ServiceConfiguration.ServiceErrorType.ServiceNoChange, name, null, null));

            // Fields 2 to 5 are type, start, error control and path. The start type now reads "2",
            // and the path is still the one installed.
            Assert.Equal(new[] { "272", "2", "1", "/opt/valrovio/agent" }, Recorded().Skip(2).Take(4));
        }

        [Fact]
        public void RefusedCallsReturnFalse()
        {
            // No service of this name exists yet, so the change fails.
            Assert.False(services.ChangeService(ServiceConfiguration.ServiceControlType.ServiceNoChange, ServiceConfiguration.ServiceStartType.AutoStart,
                ServiceConfiguration.ServiceErrorType.ServiceNoChange, name, null, null));
            Assert.True(services.InstallService("/opt/valrovio/agent", name, "Valrovio agent", null, null));
            Assert.False(services.InstallService("/opt/valrovio/agent", name, "Valrovio agent", null, null));
            Assert.False(services.ChangeService(ServiceConfiguration.ServiceControlType.ServiceNoChange, ServiceConfiguration.ServiceStartType.BootStart,
                ServiceConfiguration.ServiceErrorType.ServiceNoChange, name, null, null));
        }
    }
}
