/*
 * Checks that Device.GenerateLocalDevice gives the same identifier on repeated calls and that the
 * two devices compare equal. It also checks that the identifier has three semicolon-separated
 * parts, the first being the machine name.
 */
using System;
using System.IO;
using Valrovio.Framework.Licensing;
using Xunit;

namespace Valrovio.Tests.Framework
{
    public class DeviceTests
    {
        [Fact]
        public void LocalDeviceIdIsStableAndNamesThisMachine()
        {
            Device first = Device.GenerateLocalDevice();
            Device second = Device.GenerateLocalDevice();

            Assert.Equal(first.UniqueIdentifier, second.UniqueIdentifier);
            Assert.Equal(first, second);
            string[] parts = first.UniqueIdentifier.Split(';');
            Assert.Equal(3, parts.Length);
            Assert.Equal(Environment.MachineName, parts[0]);
            // The 16-hex-digit check on the second part runs only where /proc/cpuinfo has a cpu
            // family line. Reading that file assumes a host that provides it.
            if (File.ReadAllText("/proc/cpuinfo").Contains("cpu family"))
            {
                Assert.Matches("^[0-9A-F]{16}$", parts[1]);
            }
        }
    }
}
