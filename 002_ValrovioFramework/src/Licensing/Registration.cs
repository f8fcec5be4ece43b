/*
 * Creates, reads and checks a single registration key. The key is the base64 form of encrypted
 * text made of semicolon-separated fields: the registration date, the expiration date, a license
 * count, and a fourth field holding either the UTC creation time or a caller's unique id. Each
 * Create method overwrites the stored key, and each getter decrypts it again with the same keycode
 * and splits it on semicolons, so reads reflect the most recent Create call or assignment. The
 * license-count field can also carry KeyType values, which GetKeyType turns back into a type.
 */
namespace Valrovio.Framework.Licensing
{
    using System;
    using Valrovio.Framework.Encryption;
    using System.Globalization;

    /// <summary>
    /// The registration class
    /// </summary>
    public class Registration
    {
        /// <summary>
        /// Base64 text of the encrypted fields. It stays empty until a Create method or the setter
        /// supplies a key, when the object is built without one.
        /// </summary>
        string m_strRegistrationKey;
        /// <summary>
        /// Passed as both byte arguments to every encrypt and decrypt call, so a key reads back
        /// only under the keycode that created it.
        /// </summary>
        byte[] m_Keycode;

        /// <summary>
        /// Initializes a new instance of the <see cref="Registration"/> class.
        /// </summary>
        /// <param name="Keycode">The key code.</param>
        /// <param name="RegistrationKey">The registration key.</param>
        /// <exception cref="System.Exception">Exception if key is empty</exception>
        public Registration(byte[] Keycode, string RegistrationKey)
        {
            // Rejects an empty key before anything is stored. A non-empty key that cannot be
            // decoded makes ValidateKey throw instead.
            if (string.IsNullOrEmpty(RegistrationKey))
            {
                throw new Exception("Invalid registration key.  Registration key cannot be null or empty.");
            }

            m_Keycode = Keycode;
            m_strRegistrationKey = RegistrationKey;
            // Runs after both fields are set because it decrypts the stored key with the stored
            // keycode.
            ValidateKey();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Registration"/> class.
        /// </summary>
        /// <param name="Keycode">The key code.</param>
        public Registration(byte[] Keycode)
        {
            m_Keycode = Keycode;
            // The getters throw until a key is created or assigned.
            m_strRegistrationKey = "";
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Registration"/> class.
        /// </summary>
        /// <param name="encodedKey">The encoded key.</param>
        public Registration(string encodedKey)
            : this(Convert.FromBase64String(encodedKey))
        {
        }

        /// <summary>
        /// Gets or sets the registration key.
        /// </summary>
        public string RegistrationKey
        {
            get
            {
                return m_strRegistrationKey;
            }

            set
            {
                // Assigning skips ValidateKey, so a bad key only shows up when a getter or IsValid
                // decrypts it.
                m_strRegistrationKey = value;
            }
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
            if (obj == null || this.GetType() != obj.GetType())
            {
                return false;
            }

            // Equality is an exact comparison of the encoded strings, so keys with the same dates
            // and count but a different fourth field are distinct.
            if (((Registration)obj).RegistrationKey == RegistrationKey)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Determines whether [is expiration never].
        /// </summary>
        public bool IsExpirationNever
        {
            // Counts whole days: an expiration 10000 or more days after today counts as never
            // expiring, and any key with fewer days left does not. Throws if the expiration date
            // cannot be read.
            get
            {
                // Unlimited License expires in year 2200
                if ((GetExpirationDate() - DateTime.Today).Days >= 10000)
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Determines whether this instance is expired.
        /// </summary>
        /// <returns>true or false if expired</returns>
        /// /// <exception cref="System.Exception">Exception if registration key is invalid</exception>
        public bool IsExpired
        {
            get
            {
                // Any failure to decrypt or parse either date is rethrown as one generic
                // exception, so callers cannot tell which step failed.
                try
                {
                    // registration date lies in the future
                    if (GetRegisteredDate() > DateTime.Today)
                    {
                        return true;
                    }

                    // expiration date has passed
                    if (GetExpirationDate() <= DateTime.Today)
                    {
                        // Both dates are cut to midnight, so a key that expires today is already
                        // expired, while one that expires tomorrow stays valid for the rest of
                        // today.
                        return true;
                    }
                }
                catch (Exception)
                {
                    throw new Exception("Invalid registration key. Please make sure you entered a correct key");
                }

                return false;
            }
        }

        /// <summary>
        /// Validates the key.
        /// </summary>
        /// <exception cref="System.Exception">Exception if registration key is invalid</exception>
        public void ValidateKey()
        {
            // The decrypted text is thrown away; the call only checks that the key is valid base64
            // and decrypts. Invalid base64 gives a FormatException, and a decryption failure
            // propagates.
            TripleDESEncryption.DecryptDataFromByte(Convert.FromBase64String(m_strRegistrationKey), m_Keycode, m_Keycode);
        }

        /// <summary>
        /// Determines whether this instance is valid.
        /// </summary>
        /// <returns>true or false if valid</returns>
        public bool IsValid()
        {
            // Reports the same check as ValidateKey as a bool. It does not confirm that the fields
            // parse as dates or a number.
            if (string.IsNullOrEmpty(m_strRegistrationKey))
            {
                return false;
            }

            try
            {
                TripleDESEncryption.DecryptDataFromByte(Convert.FromBase64String(m_strRegistrationKey), m_Keycode, m_Keycode);
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Gets the registered date.
        /// </summary>
        /// <returns>DateTime object</returns>
        /// <exception cref="System.Exception">Exception if registration key is not valid</exception>
        public DateTime GetRegisteredDate()
        {
            // Checked before decrypting, so an empty key gives this message instead of a decoding
            // error.
            if (string.IsNullOrEmpty(m_strRegistrationKey))
            {
                throw new Exception("Invalid registration key.  Registration key cannot be null or empty.");
            }

            DateTime dtreturnvalue;

            try
            {
                // Field 0 is parsed with the en-US format CreateKey used to write it, so the
                // result does not depend on the current culture. Date then drops any time part.
                dtreturnvalue = DateTime.Parse(TripleDESEncryption.DecryptDataFromByte(Convert.FromBase64String(m_strRegistrationKey), m_Keycode, m_Keycode).Split(';')[0], new CultureInfo("en-US").DateTimeFormat);
                dtreturnvalue = dtreturnvalue.Date;
            }
            catch (Exception Ex)
            {
                throw Ex;
            }

            return dtreturnvalue;
        }

        /// <summary>
        /// Gets the expiration date.
        /// </summary>
        /// <returns>DateTime object</returns>
        /// <exception cref="System.Exception">Exception if registration key is not valid</exception>
        public DateTime GetExpirationDate()
        {
            if (string.IsNullOrEmpty(m_strRegistrationKey))
            {
                throw new Exception("Invalid registration key.  Registration key cannot be null or empty.");
            }

            DateTime dtreturnvalue;

            try
            {
                // Field 1 holds the expiration date. A decrypted text with fewer than two fields
                // throws IndexOutOfRangeException here.
                dtreturnvalue = DateTime.Parse(TripleDESEncryption.DecryptDataFromByte(Convert.FromBase64String(m_strRegistrationKey), m_Keycode, m_Keycode).Split(';')[1], new CultureInfo("en-US").DateTimeFormat);
                dtreturnvalue = dtreturnvalue.Date;
            }
            catch (Exception Ex)
            {
                throw Ex;
            }

            return dtreturnvalue;
        }

        /// <summary>
        /// Gets the type of the key.
        /// </summary>
        /// <returns>KeyType</returns>
        public KeyType GetKeyType()
        {
            // Positive counts mean Limited. Zero and negative counts are cast directly, so they
            // give a named type only when they equal a KeyType member.
            int Licenses = GetNumberofLicenses();
            if (Licenses > 0)
            {
                return KeyType.Limited;
            }

            return (KeyType)Licenses;
        }

        /// <summary>
        /// Gets the numberof licenses.
        /// </summary>
        /// <returns>int with the number of licenses available</returns>
        /// <exception cref="System.Exception">Exception if registration key is not valid</exception>
        public int GetNumberofLicenses()
        {
            if (string.IsNullOrEmpty(m_strRegistrationKey))
            {
                throw new Exception("Invalid registration key.  Registration key cannot be null or empty.");
            }

            try
            {
                string decryptedKey = "";
                decryptedKey = TripleDESEncryption.DecryptDataFromByte(Convert.FromBase64String(m_strRegistrationKey), m_Keycode, m_Keycode);
                // A key with only two fields counts as -10000. Otherwise field 2 must parse as an
                // int, or a FormatException is thrown.
                if (decryptedKey.Split(';').Length > 2)
                {
                    int NumberofLicenses = int.Parse(decryptedKey.Split(';')[2]);
                    if (NumberofLicenses == -10001)
                    {
                        return -10001;
                    }

                    return NumberofLicenses;
                }

                return -10000;
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
        }

        /// <summary>
        /// Gets the time until registration key expirates.
        /// </summary>
        /// <returns>TimeSpan object that represents time until registration key expires</returns>
        public TimeSpan TimeUntilExpiration()
        {
            // Measured from midnight today. The result is negative once the key has expired: three
            // days after expiry it is -3 days.
            return GetExpirationDate() - DateTime.Today;
        }

        /// <summary>
        /// Creates the key.
        /// </summary>
        /// <param name="ExpirationDate">The expiration date.</param>
        /// <returns>String of the registration key</returns>
        public string CreateKey(DateTime ExpirationDate)
        {
            // Stores -10001 as the license count, with today as the registration date.
            return CreateKey(ExpirationDate, -10001);
        }

        /// <summary>
        /// Creates the special key type.
        /// </summary>
        /// <param name="ExpirationDate">The expiration date.</param>
        /// <param name="keytype">The keytype.</param>
        /// <returns>string of the registration key</returns>
        public string CreateSpecialKeyType(DateTime ExpirationDate, KeyType keytype)
        {
            // The enum's numeric value goes into the license-count field, where
            // GetNumberofLicenses and GetKeyType read it back.
            return CreateKey(ExpirationDate, (int)keytype);
        }

        /// <summary>
        /// Creates a special key based on the registration date, expriation date, and key type.
        /// </summary>
        /// <param name="DateRegistered">The date registered.</param>
        /// <param name="ExpirationDate">The expiration date.</param>
        /// <param name="keytype">The keytype.</param>
        /// <returns>string representing the registration key</returns>
        public string CreateSpecialKeyType(DateTime DateRegistered, DateTime ExpirationDate, KeyType keytype)
        {
            return CreateKey(DateRegistered, ExpirationDate, (int)keytype);
        }

        /// <summary>
        /// Creates the key.
        /// </summary>
        /// <param name="ExpirationDate">The expiration date.</param>
        /// <param name="NumberofLicenses">The numberof licenses.</param>
        /// <returns>string of the registration key created</returns>
        public string CreateKey(DateTime ExpirationDate, int NumberofLicenses)
        {
            // The registration date is today's date with no time part.
            return CreateKey(DateTime.Today, ExpirationDate, NumberofLicenses);
        }

        /// <summary>
        /// Creates a key based on date registered, expiration date, and number of licenses
        /// </summary>
        /// <param name="DateRegistered">The date registered.</param>
        /// <param name="ExpirationDate">The expiration date.</param>
        /// <param name="NumberofLicenses">The numberof licenses.</param>
        /// <returns>string representing the registration key</returns>
        public string CreateKey(DateTime DateRegistered, DateTime ExpirationDate, int NumberofLicenses)
        {
            // Writes registered;expiration;count;time. Both dates use the en-US short date pattern
            // (month/day/year), so Parse reads them back the same way under any culture. The
            // fourth field is the current UTC short time, so two keys made with the same values in
            // different minutes differ.
            string strDecryptedKey = DateRegistered.ToString("d", new CultureInfo("en-US").DateTimeFormat) + ";" + ExpirationDate.ToString("d", new CultureInfo("en-US").DateTimeFormat) + ";" + NumberofLicenses.ToString() + ";" + DateTime.UtcNow.ToString("t", new CultureInfo("en-US").DateTimeFormat);
            byte[] EncryptedKey = TripleDESEncryption.EncryptDataToBytes(m_Keycode, m_Keycode, strDecryptedKey);

            // Replaces the stored key, so this object's getters now describe the new key.
            m_strRegistrationKey = Convert.ToBase64String(EncryptedKey);
            return m_strRegistrationKey;
        }

        /// <summary>
        /// Creates the key.
        /// </summary>
        /// <param name="DaysToExpireFromToday">The days to expire from today.</param>
        /// <returns>string representing the registration key</returns>
        public string CreateKey(int DaysToExpireFromToday)
        {
            // For example, 30 gives a key that expires 30 days after today with a count of -10001;
            // a negative value gives a key that is already expired.
            return CreateKey(DateTime.Today.AddDays(DaysToExpireFromToday));
        }

        /// <summary>
        /// Creates a unique key based on the date registered, expration date, number of licenses, and a unique id.
        /// </summary>
        /// <param name="DateRegistered">The date registered.</param>
        /// <param name="ExpirationDate">The expiration date.</param>
        /// <param name="NumberofLicenses">The numberof licenses.</param>
        /// <param name="UniqueId">The unique id.</param>
        /// <returns>string representing the registration key</returns>
        public string CreateUniqueKey(DateTime DateRegistered, DateTime ExpirationDate, int NumberofLicenses, string UniqueId)
        {
            // Same layout as CreateKey, but with the caller's id as field 3. If UniqueId contains
            // a semicolon, GetUniqueId returns only the text before it.
            string strDecryptedKey = DateRegistered.ToString("d", new CultureInfo("en-US").DateTimeFormat) + ";" + ExpirationDate.ToString("d", new CultureInfo("en-US").DateTimeFormat) + ";" + NumberofLicenses.ToString() + ";" + UniqueId;
            byte[] EncryptedKey = TripleDESEncryption.EncryptDataToBytes(m_Keycode, m_Keycode, strDecryptedKey);

            m_strRegistrationKey = Convert.ToBase64String(EncryptedKey);
            return m_strRegistrationKey;
        }

        /// <summary>
        /// Creates the unique special key type.
        /// </summary>
        /// <param name="DateRegistered">The date registered.</param>
        /// <param name="ExpirationDate">The expiration date.</param>
        /// <param name="keytype">The keytype.</param>
        /// <param name="UniqueId">The unique id.</param>
        /// <returns>string representing the registration key</returns>
        public string CreateUniqueSpecialKeyType(DateTime DateRegistered, DateTime ExpirationDate, KeyType keytype, string UniqueId)
        {
            return CreateUniqueKey(DateRegistered, ExpirationDate, (int)keytype, UniqueId);
        }

        /// <summary>
        /// Creates the unique special key type.
        /// </summary>
        /// <param name="ExpirationDate">The expiration date.</param>
        /// <param name="keytype">The keytype.</param>
        /// <param name="UniqueId">The unique id.</param>
        /// <returns>string representing the regisrration key</returns>
        public string CreateUniqueSpecialKeyType(DateTime ExpirationDate, KeyType keytype, string UniqueId)
        {
            // The registration date is today.
            return CreateUniqueKeyFromToday(ExpirationDate, (int)keytype, UniqueId);
        }

        /// <summary>
        /// Creates the unique key from today.
        /// </summary>
        /// <param name="ExpirationDate">The expiration date.</param>
        /// <param name="NumberofLicenses">The numberof licenses.</param>
        /// <param name="UniqueId">The unique id.</param>
        /// <returns>string representing the registration key</returns>
        public string CreateUniqueKeyFromToday(DateTime ExpirationDate, int NumberofLicenses, string UniqueId)
        {
            return CreateUniqueKey(DateTime.Today, ExpirationDate, NumberofLicenses, UniqueId);
        }

        /// <summary>
        /// Gets the unique id.
        /// </summary>
        /// <returns>string representing the unique id</returns>
        /// <exception cref="System.Exception">Exception if registration key is not valid</exception>
        public string GetUniqueId()
        {
            if (string.IsNullOrEmpty(m_strRegistrationKey))
            {
                throw new Exception("Invalid registration key.  Registration key cannot be null or empty.");
            }

            try
            {
                // For keys made by CreateKey, this field holds the creation time rather than an
                // id. A key with fewer than four fields throws IndexOutOfRangeException.
                return TripleDESEncryption.DecryptDataFromByte(Convert.FromBase64String(m_strRegistrationKey), m_Keycode, m_Keycode).Split(';')[3];
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
        }

        /// <summary>
        /// Creates a registration key based on license.
        /// </summary>
        /// <param name="license">The license.</param>
        /// <param name="dateRegistered">The date registered.</param>
        /// <param name="dateExpiration">The date expiration.</param>
        /// <returns>string representing the registration key</returns>
        public string CreateKeyBasedOnLicense(int license, DateTime dateRegistered, DateTime dateExpiration)
        {
            string var = "";
            // A count of 10000 makes an Unlimited key whose unique id is the current UTC short
            // time. Any other value is stored as the license count as given.
            if (10000 == license)
            {
                var = CreateUniqueSpecialKeyType(dateRegistered, dateExpiration, KeyType.Unlimited, DateTime.UtcNow.ToString("t", new CultureInfo("en-US").DateTimeFormat));
            }
            else
            {
                var = CreateKey(dateRegistered, dateExpiration, Convert.ToInt32(license));
            }

            return var;
        }

        /// <summary>
        /// Creates the key based on license with no expiration.
        /// </summary>
        /// <param name="numberOfLicenses">The number of licenses.</param>
        /// <param name="dateRegistered">The date registered.</param>
        /// <returns>string representing the registration key</returns>
        public string CreateKeyBasedOnLicenseWithNoExpiration(int numberOfLicenses, DateTime dateRegistered)
        {
            string var = "";
            if (numberOfLicenses == 10000)
            {
                // Uses a fixed far-future expiration date, which IsExpirationNever reports as
                // never expiring while 10000 or more days remain.
                var = CreateUniqueSpecialKeyType(dateRegistered, new DateTime(2200, 1, 1), KeyType.Unlimited, DateTime.UtcNow.ToString("t", new CultureInfo("en-US").DateTimeFormat));
            }
            else
            {
                var = CreateKey(dateRegistered, new DateTime(2200, 1, 1), Convert.ToInt32(numberOfLicenses));
            }

            return var;
        }

        /// <summary>
        /// Creates a key based on the number of licenses.
        /// </summary>
        /// <param name="numberOfLicenses">The number of licenses</param>
        /// <returns>string representing the registration key</returns>
        public string CreateKeyBasedOnLicenseWithNoExpiration(int numberOfLicenses)
        {
            // The registration date is the day before today, so the future-registration check in
            // IsExpired never trips for this key.
            return CreateKeyBasedOnLicenseWithNoExpiration(numberOfLicenses, DateTime.Today.AddDays(-1));
        }
    }
}
