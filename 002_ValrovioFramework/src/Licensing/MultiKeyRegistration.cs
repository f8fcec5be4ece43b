/*
 * Holds the registration keys that share one keycode and sums their license counts. Keys are
 * stored as Registration objects and matched by their key strings. The set converts to and from a
 * tab-separated string of the raw keys. LicenseManager uses GetTotalNumberofLicenses to decide how
 * many devices may register, and two special counts override the plain sum.
 */
namespace Valrovio.Framework.Licensing
{
    using System;
    using Valrovio.Framework.Encryption;
    using System.Collections.Generic;

    /// <summary>
    /// The MultikeyRegister class
    /// </summary>
    public class MultiKeyRegistration
    {
        /// <summary>
        /// Passed to every Registration created here, so all keys in the set are decrypted with it.
        /// </summary>
        byte[] m_Keycode;
        /// <summary>
        /// Returns the live list, so changes made through it skip the duplicate checks in Add.
        /// </summary>
        public List<Registration> RegistrationKeys
        {
            get
            {
                return m_arrRegistration;
            }
        }

        List<Registration> m_arrRegistration = new List<Registration>();

        /// <summary>
        /// Initializes a new instance of the <see cref="MultiKeyRegistration"/> class.
        /// </summary>
        /// <param name="Keycode">The keycode</param>
        public MultiKeyRegistration(byte[] Keycode)
        {
            m_Keycode = Keycode;
        }

        /// <summary>
        /// Adds the specified registration object to the License manager.
        /// </summary>
        /// <param name="registration">The registration.</param>
        /// <exception cref="System.Exception">Exception if registratio key was duplicated</exception>
        public void Add(Registration registration)
        {
            // Registration.Equals compares key strings, so the same key in a different object
            // still counts as a duplicate.
            if (m_arrRegistration.Contains(registration))
            {
                throw new Exception("Registration key duplicated.");
            }

            m_arrRegistration.Add(registration);
        }

        /// <summary>
        /// Adds the specified registration key to the License manager
        /// </summary>
        /// <param name="RegistrationKey">The registration key.</param>
        /// <exception cref="System.Exception">Exception if registration key was duplicated</exception>
        public void Add(string RegistrationKey)
        {
            // The Registration constructor decrypts the key, so an empty or undecryptable key
            // throws before the duplicate check runs.
            Registration reg = new Registration(m_Keycode, RegistrationKey);
            if (m_arrRegistration.Contains(reg))
            {
                throw new Exception("Registration key duplicated.");
            }

            m_arrRegistration.Add(reg);
        }

        /// <summary>
        /// Removes the specified registration key from the license manager.
        /// </summary>
        /// <param name="registration">The registration to remove.</param>
        /// <exception cref="System.Exception">Exception if registration key does not exist</exception>
        public void Remove(Registration registration)
        {
            if (!m_arrRegistration.Contains(registration))
            {
                throw new Exception("Registration key does not exist.");
            }

            m_arrRegistration.Remove(registration);
        }

        /// <summary>
        /// Decodes the specified multi key registration string.
        /// </summary>
        /// <param name="strMultiKeyRegistration">The multi key registration string.</param>
        /// <returns>true/false whether the licenses have been stripped out successfully</returns>
        /// <exception cref="System.Exception">Exception if key is invalid</exception>
        public bool Decode(string strMultiKeyRegistration)
        {
            // Null or empty input returns false with no change; true means every segment was
            // added.
            if (string.IsNullOrEmpty(strMultiKeyRegistration))
            {
                return false;
            }

            // An empty segment, such as one left by a trailing tab, makes the Registration
            // constructor throw. Keys added before a failing segment stay in the list, and
            // duplicates are not checked here.
            foreach (string s in strMultiKeyRegistration.Split('\t'))
            {
                Registration RegistrationKey = new Registration(m_Keycode, s);
                if (RegistrationKey.IsValid())
                {
                    m_arrRegistration.Add(RegistrationKey);
                }
                else 
                {
                    throw new Exception("Invalid registration key: " + s);
                }
            }

            return true;
        }

        /// <summary>
        /// Encodes this instance to be easily readable by the license manager.
        /// </summary>
        /// <returns>string of all the registration keys in a certain license manager</returns>
        public string Encode()
        {
            string[] items = new string[m_arrRegistration.Count];
            int counter = 0;

            foreach (Registration R in m_arrRegistration)
            {
                // Only the raw key strings are written, so Decode must use the same keycode to
                // read them back.
                items[counter++] = R.RegistrationKey;
            }

            return string.Join("\t", items);
        }

        /// <summary>
        /// Gets the total numberof licenses.
        /// </summary>
        /// <param name="excludeexpired">if set to <c>true</c> exclude expired licenses.</param>
        /// <returns>the total number of licenses, not exluding or including expired</returns>
        public int GetTotalNumberofLicenses(bool excludeexpired)
        {
            // For example, keys for 5, 3 (expired) and 2 licenses give 7 when expired keys are
            // excluded and 10 when they are not.
            int TotalLicenses = 0;
            foreach (Registration reg in RegistrationKeys)
            {
                // With excludeexpired true, IsExpired is read for each key, and it throws for a
                // key whose dates cannot be parsed.
                if (!excludeexpired || !reg.IsExpired)
                {
                    // The first counted key with a special count ends the loop and that value is
                    // returned, so one such key overrides every numeric count, including ones
                    // already summed.
                    if (reg.GetNumberofLicenses() == -10000)
                    {
                        return -10000;
                    }

                    if (reg.GetNumberofLicenses() == -10001)
                    {
                        return -10001; 
                    }

                        TotalLicenses += reg.GetNumberofLicenses();
                }
            }

            return TotalLicenses;
        }
    }
}
