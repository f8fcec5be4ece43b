/*
 * Holds the ordered list of devices that use licenses and converts it to and from a flat string
 * for storage. Each device is stored as a name|identifier pair, and pairs are joined by tab
 * characters. Membership tests go through Device.Equals, so devices are matched by identifier. Add
 * and Remove require an entry to be new or present, while Decode appends whatever the string
 * holds.
 */
namespace Valrovio.Framework.Licensing
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// The devices class
    /// </summary>
    public class Devices
    {
        /// <summary>
        /// AllDevices hands out this same list, so callers who change it bypass the duplicate and
        /// existence checks in Add and Remove.
        /// </summary>
        List<Device> m_arrDevice = new List<Device>();

        /// <summary>
        /// Initializes a new instance of the <see cref="Devices"/> class.
        /// </summary>
        public Devices()
        {
        }

        /// <summary>
        /// Adds the specified device.
        /// </summary>
        /// <param name="Device">Device to add</param>
        /// <exception cref="System.Exception">Exception if device is duplicated</exception>
        public void Add(Device Device)
        {
            // Contains uses Device.Equals, so a device with an existing identifier is refused even
            // when its name differs.
            if (m_arrDevice.Contains(Device))
            {
                throw new Exception("Device duplicated.");
            }

            m_arrDevice.Add(Device);
        }

        /// <summary>
        /// Removes the specified device.
        /// </summary>
        /// <param name="Device">Device to remove</param>
        /// <exception cref="System.Exception">Exception if device does not exist</exception>
        public void Remove(Device Device)
        {
            // Matched by identifier, so the device removed may be a different object that has the
            // same identifier.
            if (!m_arrDevice.Contains(Device))
            {
                throw new Exception("Device does not exist.");
            }

            m_arrDevice.Remove(Device);
        }

        /// <summary>
        /// Swaps the specified device to overwrite.
        /// </summary>
        /// <param name="DeviceToOverwrite">The device to overwrite.</param>
        /// <param name="DeviceToWrite">The device to write.</param>
        public void Swap(Device DeviceToOverwrite, Device DeviceToWrite)
        {
            // IndexOf finds the first entry equal to DeviceToOverwrite. If there is none, it
            // returns -1 and the indexer throws ArgumentOutOfRangeException. The replacement is
            // stored without a duplicate check.
            m_arrDevice[m_arrDevice.IndexOf(DeviceToOverwrite)] = DeviceToWrite;
        }

        /// <summary>
        /// Decodes the specified device string.  Used when loading file information.
        /// </summary>
        /// <param name="strDevices">The device string.</param>
        public void Decode(string strDevices)
        {
            // Null or empty input leaves the list unchanged.
            if (string.IsNullOrEmpty(strDevices))
            {
                return;
            }

            // Each tab-separated entry must contain a '|', or DKeys[1] throws
            // IndexOutOfRangeException. Text after a second '|' is ignored. For example, PC1|abc,
            // a tab, then PC2|def adds two devices.
            foreach (string D in strDevices.Split('\t'))
            {
                string[] DKeys = D.Split('|');
                Device NewDevice = new Device(DKeys[0], DKeys[1]);
                // Appended directly, so entries are not checked against ones already in the list.
                m_arrDevice.Add(NewDevice);
            }
        }

        /// <summary>
        /// Encodes this instance to a string to be written to the file.
        /// </summary>
        /// <returns>Encoded device string</returns>
        public string Encode()
        {
            string[] items = new string[m_arrDevice.Count];
            int counter = 0;

            foreach (Device D in m_arrDevice)
            {
                // Writes the same name|identifier form that Decode reads back. Names and
                // identifiers must contain no '|' or tab for the string to decode to the same
                // devices.
                items[counter++] = D.DeviceName + "|" + D.UniqueIdentifier;
            }

            // An empty list encodes to an empty string, which Decode treats as no devices.
            return string.Join("\t", items);
        }

        /// <summary>
        /// Gets the all devices.
        /// </summary>
        public List<Device> AllDevices
        {
            get
            {
                return m_arrDevice;
            }
        }

        /// <summary>
        /// Gets the total number of devices.
        /// </summary>
        /// <returns>int which is the total number of devices that contains licenses</returns>
        public int GetTotalNumberofDevices()
        {
            // LicenseManager subtracts this count from the licensed total to get the remaining
            // licenses.
            return m_arrDevice.Count;
        }
    }
}
