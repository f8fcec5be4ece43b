/*
 * Exercises the licensing classes with keys made from one fixed 24-byte keycode. Single keys are
 * created, parsed back by a second Registration and checked for type, expiry and licence count.
 * Several keys are totalled, and a manager counts devices against that total and survives an
 * encode and reload. Altered bytes or a different keycode must make a key fail, and the Triple DES
 * helper must round-trip text.
 */
using System;
using System.Linq;
using Valrovio.Framework.Encryption;
using Valrovio.Framework.Licensing;
using Xunit;

namespace Valrovio.Tests.Framework
{
    public class LicensingTests
    {
        /// <summary>
        /// Twenty-four bytes, each seven times its position counted from 1. Every Registration here
        /// uses this same array, so a key made by one parses in another; the Triple DES test passes
        /// it twice.
        /// </summary>
        private static readonly byte[] Keycode = Enumerable.Range(1, 24).Select(i => (byte)(i * 7)).ToArray();

        /// <summary>
        /// Makes a key registered registeredDaysAgo days before today and expiring days after
        /// today. A negative registeredDaysAgo puts the registration in the future, so Key(30, 5,
        /// -1) registers tomorrow and expires in 30 days.
        /// </summary>
        private static string Key(int days, int licenses, int registeredDaysAgo = 0)
        {
            return new Registration(Keycode).CreateKey(DateTime.Today.AddDays(-registeredDaysAgo), DateTime.Today.AddDays(days), licenses);
        }

        [Fact]
        public void Registration_KeyExpiresWhenItsRulesSay()
        {
            var trial = new Registration(Keycode, new Registration(Keycode).CreateKey(30));
            Assert.False(trial.IsExpired);
            Assert.Equal(KeyType.Trial, trial.GetKeyType());
            // A 30-day trial created now must report exactly 30 whole days left.
            Assert.Equal(30, trial.TimeUntilExpiration().Days);

            // A key that lasts zero days is already expired, and so is one whose registration date
            // lies a day in the future.
            Assert.True(new Registration(Keycode, new Registration(Keycode).CreateKey(0)).IsExpired);
            Assert.True(new Registration(Keycode, Key(30, 5, -1)).IsExpired);

            // The test expects a no-expiration key to be typed Unlimited, never to expire and not
            // to count as expired.
            var unlimited = new Registration(Keycode, new Registration(Keycode).CreateKeyBasedOnLicenseWithNoExpiration(10000));
            Assert.Equal(KeyType.Unlimited, unlimited.GetKeyType());
            Assert.True(unlimited.IsExpirationNever);
            Assert.False(unlimited.IsExpired);

            var limited = new Registration(Keycode, new Registration(Keycode).CreateKeyBasedOnLicense(5, DateTime.Today, DateTime.Today.AddDays(10)));
            Assert.Equal(KeyType.Limited, limited.GetKeyType());
            Assert.Equal(5, limited.GetNumberofLicenses());
        }

        [Fact]
        public void MultiKeyRegistration_TotalsTheKeysInForce()
        {
            var keys = new MultiKeyRegistration(Keycode);
            keys.Add(Key(10, 5));
            keys.Add(Key(10, 3));
            // Registered 30 days ago and expired yesterday, so its 10 licences count only when
            // expired keys are included.
            keys.Add(Key(-1, 10, 30));

            // Keys in force give 5 + 3 = 8; with the expired key as well it is 5 + 3 + 10 = 18.
            // The encoded set decodes into a new registration with the same in-force total.
            Assert.Equal(8, keys.GetTotalNumberofLicenses(true));
            Assert.Equal(18, keys.GetTotalNumberofLicenses(false));
            var decoded = new MultiKeyRegistration(Keycode);
            Assert.True(decoded.Decode(keys.Encode()));
            Assert.Equal(8, decoded.GetTotalNumberofLicenses(true));

            // Adding a key already in the set throws a plain Exception of exactly that type, since
            // Assert.Throws does not accept subclasses.
            Assert.Throws<Exception>(() => keys.Add(keys.RegistrationKeys[0].RegistrationKey));
            keys.Add(new Registration(Keycode).CreateKeyBasedOnLicenseWithNoExpiration(10000));
            // Once an unlimited key is in force, the total equals the numeric value of
            // KeyType.Unlimited rather than a sum.
            Assert.Equal((int)KeyType.Unlimited, keys.GetTotalNumberofLicenses(true));
        }

        [Fact]
        public void LicenseManager_RegistersDevicesUpToTheLicensedCount()
        {
            var keys = new MultiKeyRegistration(Keycode);
            keys.Add(Key(10, 2));
            // Two licences from one limited key, and the device list starts empty.
            var manager = new LicenseManager(new Devices(), keys);

            Assert.True(manager.ValidLicense());
            Assert.True(manager.RegisterDevice(new Device("Desk", "desk-cpu;board")));
            Assert.True(manager.RegisterDevice(new Device("Laptop", "laptop-cpu;board")));
            Assert.False(manager.RegisterDevice(new Device("Tablet", "tablet-cpu;board")));
            // The same hardware string under a new name is accepted, so devices are matched by
            // that string, not by name, and two of two licences stay used.
            Assert.True(manager.RegisterDevice(new Device("Desk renamed", "desk-cpu;board")));
            Assert.Equal(0, manager.GetRemainingLicenses());

            // Rebuilds the manager from the encoded devices and keys plus the keycode, as saved
            // state would be loaded. The Laptop is still known, the refused Tablet is not, and a
            // limited key is not trial mode.
            var reloaded = new LicenseManager(manager.Devices.Encode(), keys.Encode(), Keycode);
            Assert.True(reloaded.DeviceRegistered(new Device("Laptop", "laptop-cpu;board")));
            Assert.False(reloaded.DeviceRegistered(new Device("Tablet", "tablet-cpu;board")));
            Assert.False(reloaded.TrialMode());
        }

        [Fact]
        public void LicenseManager_TrialIsUnlimitedUntilItExpires()
        {
            var trial = new LicenseManager("", new Registration(Keycode).CreateKey(30), Keycode);
            Assert.True(trial.TrialMode());
            // A trial key puts no limit on devices: two random devices both register.
            Assert.True(trial.RegisterDevice(Device.GenerateRandomDevice()));
            Assert.True(trial.RegisterDevice(Device.GenerateRandomDevice()));

            // A zero-day trial is invalid and registers nothing.
            var expired = new LicenseManager("", new Registration(Keycode).CreateKey(0), Keycode);
            Assert.False(expired.ValidLicense());
            Assert.False(expired.RegisterDevice(Device.GenerateRandomDevice()));
        }

        [Fact]
        public void TamperedKeyIsRefused()
        {
            // A key with fixed start and end, five licences and a unique id. Its Base64 bytes are
            // then altered by XOR-ing the last byte with 0x55, and a keycode in reversed byte
            // order is prepared.
            string key = new Registration(Keycode).CreateUniqueKey(new DateTime(2024, 1, 1), new DateTime(2030, 1, 1), 5, "unit");
            byte[] bytes = Convert.FromBase64String(key);
            bytes[bytes.Length - 1] ^= 0x55;
            string tampered = Convert.ToBase64String(bytes);
            byte[] otherKeycode = Enumerable.Reverse(Keycode).ToArray();

            Assert.Equal("unit", new Registration(Keycode, key).GetUniqueId());
            // Parsing in the constructor throws both for altered bytes and for the wrong keycode.
            // Setting RegistrationKey directly skips that parse, so IsValid reports false instead.
            Assert.ThrowsAny<Exception>(() => new Registration(Keycode, tampered));
            Assert.ThrowsAny<Exception>(() => new Registration(otherKeycode, key));
            Assert.False(new Registration(Keycode) { RegistrationKey = tampered }.IsValid());
            // The manager takes its keys as one tab-separated string, and one bad key among them
            // makes the whole construction throw.
            Assert.ThrowsAny<Exception>(() => new LicenseManager("", key + "\t" + tampered, Keycode));
        }

        [Fact]
        public void TripleDES_RoundTrip()
        {
            byte[] cipher = TripleDESEncryption.EncryptDataToBytes(Keycode, Keycode, "Ann Müller;p@ss");

            // Triple DES works in 8-byte blocks, so the ciphertext length is a multiple of 8. The
            // plain text must not show in it, and the non-ASCII characters must survive the round
            // trip.
            Assert.Equal(0, cipher.Length % 8);
            Assert.DoesNotContain("Ann", System.Text.Encoding.UTF8.GetString(cipher));
            Assert.Equal("Ann Müller;p@ss", TripleDESEncryption.DecryptDataFromByte(cipher, Keycode, Keycode));
        }
    }
}
