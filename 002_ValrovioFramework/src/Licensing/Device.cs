/*
 * Represents a machine that can hold a license. Each device has a display name and an identifier,
 * and two devices are equal only when their identifiers match. The device collection's Contains,
 * IndexOf and Remove calls depend on that equality. A device can be built directly, given random
 * values from a new GUID, or taken from the local machine by combining its name with values read
 * through WMI queries.
 */
namespace Valrovio.Framework.Licensing
{
    using System;
    using System.Management;

    /// <summary>
    /// The device class
    /// </summary>
    public class Device
    {
        /// <summary>
        /// Equals compares this value. It may be null if the constructor was given null, and two
        /// devices with null identifiers compare equal.
        /// </summary>
        string m_strUniqueIdentifier;
        /// <summary>
        /// Used only for display: it plays no part in equality, and ToString returns it.
        /// </summary>
        string m_strDeviceName;

        /// <summary>
        /// Initializes a new instance of the <see cref="Device"/> class.
        /// </summary>
        /// <param name="DeviceName">Name of the device.</param>
        /// <param name="UniqueIdentifier">The unique identifier.</param>
        public Device(string DeviceName, string UniqueIdentifier)
        {
            m_strUniqueIdentifier = UniqueIdentifier;
            m_strDeviceName = DeviceName;
        }

        /// <summary>
        /// Converts to string.
        /// </summary>
        /// <returns>String representation of the object</returns>
        public override string ToString()
        {
            // The name, not the identifier, is what appears wherever the object is turned into
            // text.
            return DeviceName;
        }

        /// <summary>
        /// Gets the device unique identifier
        /// </summary>
        public string UniqueIdentifier
        {
            get
            {
                return m_strUniqueIdentifier;
            }

            set
            {
                m_strUniqueIdentifier = value;
            }
        }

        /// <summary>
        /// Gets the name of the device.
        /// </summary>
        public string DeviceName
        {
            get
            {
                return m_strDeviceName;
            }

            set
            {
                m_strDeviceName = value;
            }
        }

        /// <summary>
        /// Generates a random device.
        /// </summary>
        /// <returns>Device object that has a random device name and unique id</returns>
        public static Device GenerateRandomDevice()
        {
            Guid g = Guid.NewGuid();
            // Format N gives 32 hex digits with no hyphens. Name and identifier are the same
            // string because both come from one GUID.
            return new Device(g.ToString("N"), g.ToString("N"));
        }

        /// <summary>
        /// Generates the random device.
        /// </summary>
        /// <param name="deviceName">Name of the device.</param>
        /// <returns>Device object that has a random unique Id</returns>
        public static Device GenerateRandomDevice(string deviceName)
        {
            Guid g = Guid.NewGuid();
            // Only the identifier is random, so two devices created with the same name still
            // compare unequal.
            return new Device(deviceName, g.ToString("N"));
        }

        /// <summary>
        /// Generates the local device.
        /// </summary>
        /// <returns>Device object that local device's name and unique Id</returns>
        public static Device GenerateLocalDevice()
        {
            // The identifier joins the machine name, processor id and baseboard product with
            // semicolons. A WMI value that cannot be found adds an empty segment. The identifier
            // stays the same across runs as long as those three values do.
            return new Device(Environment.MachineName, Environment.MachineName + ";" + GetManagementValue("Processor", "ProcessorId") + ";" + GetManagementValue("BaseBoard", "Product"));
        }

        /// <summary>
        /// Gets the management value.
        /// </summary>
        /// <param name="TableName">Name of the table.</param>
        /// <param name="MethodName">Name of the method.</param>
        /// <returns>string that representing the management value</returns>
        private static string GetManagementValue(string TableName, string MethodName)
        {
            ManagementObjectSearcher MOS;
            ManagementObjectCollection MOC;
            ManagementObject MO;

            // Queries every instance of the WMI class named Win32_ plus TableName; for example,
            // Processor becomes Win32_Processor.
            MOS = new ManagementObjectSearcher("SELECT * FROM Win32_" + TableName);
            MOC = MOS.Get();

            string strReturnValue = string.Empty;

            // Takes the first instance whose property is non-null. Instances with a null value are
            // skipped. Once a value is set, the check at the top of the next pass ends the loop.
            foreach (ManagementObject MO_loopVariable in MOC)
            {
                MO = MO_loopVariable;
                if (strReturnValue != string.Empty)
                {
                    break;
                }

                if (MO.Properties[MethodName].Value != null)
                {
                    strReturnValue = MO.Properties[MethodName].Value.ToString();
                }
            }

            // Stays empty if there are no instances or none has a non-null value.
            return strReturnValue;
        }

        /// <summary>
        /// Determines whether the specified <see cref="object" /> is equal to this instance.
        /// </summary>
        /// <param name="obj">The <see cref="object" /> to compare with this instance.</param>
        /// <returns>
        ///   <c>true</c> if the specified <see cref="object" /> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals(object obj)
        {
            // An exact runtime type match is required, so a derived type never equals a plain
            // Device even when the identifiers match.
            if (obj == null || this.GetType() != obj.GetType())
            {
                return false;
            }

            // Only the identifier counts: two devices with different names but the same identifier
            // are equal, so Devices.Add rejects the second one as a duplicate.
            if (((Device)obj).UniqueIdentifier == UniqueIdentifier)
            {
                return true;
            }

            return false;
        }
    }
}
