/*
 * Decides whether devices may use the product by combining a Devices list with a
 * MultiKeyRegistration key set. The licensed total comes from the non-expired keys, and
 * GetRemainingLicenses subtracts the number of registered devices from it. RegisterDevice adds a
 * device while that result is positive, or when the total is one of the special values -10000 and
 * -10001, which put no cap on devices. The third constructor rebuilds both parts from the
 * tab-separated strings their Encode methods produce, so saved state can be restored.
 */
namespace Valrovio.Framework.Licensing
{
    using System;

    /// <summary>
    /// The LicenseManager class
    /// </summary>
    public class LicenseManager
    {
        Devices m_Devices;
        MultiKeyRegistration m_MultiKeyRegistration;

        /// <summary>
        /// Initializes a new instance of the <see cref="LicenseManager"/> class.
        /// </summary>
        /// <param name="KeyCode">The key code.</param>
        public LicenseManager(byte[] KeyCode)
        {
            m_Devices = new Devices();
            // The key set starts empty, so ValidLicense returns false until keys are added.
            m_MultiKeyRegistration = new MultiKeyRegistration(KeyCode);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LicenseManager"/> class.
        /// </summary>
        /// <param name="devices">The devices.</param>
        /// <param name="MultiKeyRegistration">The registration keys.</param>
        public LicenseManager(Devices devices, MultiKeyRegistration MultiKeyRegistration)
        {
            // Both references are kept as given, so later changes made through the caller's
            // objects show up here.
            m_Devices = devices;
            m_MultiKeyRegistration = MultiKeyRegistration;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LicenseManager"/> class.
        /// </summary>
        /// <param name="Devices">string that represents Device Objects</param>
        /// <param name="RegistrationKeys">string represents Registration Object</param>
        /// <param name="KeyCode">The key code.</param>
        public LicenseManager(string Devices, string RegistrationKeys, byte[] KeyCode)
        {
            m_Devices = new Devices();
            // Devices are decoded first, so a malformed device entry throws before any key is
            // read.
            m_Devices.Decode(Devices);

            m_MultiKeyRegistration = new MultiKeyRegistration(KeyCode);
            // Throws on the first key that fails to decrypt. A null or empty key string leaves the
            // key set empty.
            m_MultiKeyRegistration.Decode(RegistrationKeys);
        }

        /// <summary>
        /// Check if device has a license
        /// </summary>
        /// <param name="device">The device.</param>
        /// <returns>true/false if the device has an available license</returns>
        public bool DeviceRegistered(Device device)
        {
            // Returns early without searching when no device is registered.
            if (m_Devices.AllDevices.Count == 0)
            {
                return false;
            }

            int j = m_Devices.AllDevices.Count;
            // IndexOf uses Device.Equals, so the match is by unique identifier only.
            if (m_Devices.AllDevices.IndexOf(device, 0, j) == -1)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Registers the device.
        /// </summary>
        /// <param name="device">The device.</param>
        /// <returns>true/false if the device has been registered</returns>
        public bool RegisterDevice(Device device)
        {
            // Computed before the registration check, yet an already registered device returns
            // true even when no licenses remain.
            int RemainingLicenses = GetRemainingLicenses();
            if (DeviceRegistered(device))
            {
                return true;
            }

            // For example, 5 licenses and 3 devices give 2, so the device is added; 5 licenses and
            // 5 devices give 0, so false is returned and nothing is added.
            if (RemainingLicenses == -10000 || RemainingLicenses == -10001 || RemainingLicenses > 0)
            {
                m_Devices.Add(device);
            }
            else
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Determines whether this instance has a valid license.
        /// </summary>
        /// <returns>true/fase if the license is valid</returns>
        public bool ValidLicense()
        {
            // Expired keys are left out. IsExpired throws for a key whose dates cannot be read,
            // and that exception propagates to the caller.
            int HasLicense = m_MultiKeyRegistration.GetTotalNumberofLicenses(true);

            if (HasLicense == -10000 || HasLicense == -10001 || HasLicense > 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Determines whether to run in trial mode.
        /// </summary>
        /// <returns>true/false if the keytype is trial</returns>
        public bool TrialMode()
        {
            // True only when exactly one key is held and its type is Trial; with several keys,
            // trial mode is off whatever their types.
            if (m_MultiKeyRegistration.RegistrationKeys.Count == 1 && m_MultiKeyRegistration.RegistrationKeys[0].GetKeyType() == KeyType.Trial)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Determines whether this instance has remaining licenses.
        /// </summary>
        /// <returns>true/false if the license has remaining licenses</returns>
        public bool HasRemainingLicenses()
        {
            // The special totals -10000 and -10001 are negative, so this returns false for them
            // even though RegisterDevice still accepts devices.
            return GetRemainingLicenses() > 0;
        }

        /// <summary>
        /// Gets the remaining licenses.
        /// </summary>
        /// <returns>int value representing the remaining licenses</returns>
        public int GetRemainingLicenses()
        {
            int TotalLicenses = m_MultiKeyRegistration.GetTotalNumberofLicenses(true);
            int TotalDevices = m_Devices.GetTotalNumberofDevices();

            // Special totals are returned unchanged instead of having the device count subtracted.
            if (TotalLicenses == -10000)
            {
                return -10000;
            }

            if (TotalLicenses == -10001)
            {
                return -10001;
            }

            // Can be negative when devices outnumber non-expired licenses, for example after a key
            // expires: 2 licenses and 3 devices give -1.
            return TotalLicenses - TotalDevices;
        }

        /// <summary>
        /// Gets the device.
        /// </summary>
        public Devices Devices
        {
            get
            {
                return m_Devices;
            }
        }

        /// <summary>
        /// Gets the multi key registration.
        /// </summary>
        public MultiKeyRegistration MultiKeyRegistration
        {
            get
            {
                return m_MultiKeyRegistration;
            }
        }
    }
}
