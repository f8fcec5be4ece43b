/*
 * Stores and reads encoded license keys as named settings in a hosted database, with one setting
 * for device licenses and one for user licenses. Each write builds a Registration or
 * MultiKeyRegistration with the caller's key, encodes it and saves it through DBAppSettings. Each
 * read fetches the setting and decodes it into a MultiKeyRegistration. The instance methods pass
 * the connection string and key given to the constructor on to the matching static methods.
 * Separate clear methods either blank the Devices and Users settings or delete the two key
 * settings.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Valrovio.Framework.Licensing;
using Valrovio.Framework.Configuration;

namespace Valrovio.Framework
{
	public class DatabaseLicensing
	{
		public DatabaseLicensing(string hostedDatabaseConnectionString, byte[] key)
		{
			_connectionstring = hostedDatabaseConnectionString;
			_key = key;
		}

		/// <summary>
		/// The default formats add no separator, so two keys produce two summaries run together on
		/// one line.
		/// </summary>
		public string GetDeviceRegistrationsSummaryText() {return GetDeviceRegistrationsSummaryText("Devices - Expiration:{1} Number of Licenses:{0} Registered:{2}");}
		public string GetUserRegistrationsSummaryText() {return GetUserRegistrationsSummaryText("Users - Expiration:{1} Number of Licenses:{0} Registered:{2}");}

		public string GetDeviceRegistrationsSummaryText(string format) {return GetRegistrationsSummaryText(format, DEVICEREGISTRATIONKEYNAME);}
		public string GetUserRegistrationsSummaryText(string format) {return GetRegistrationsSummaryText(format, USERREGISTRATIONKEYNAME);}

		/// <summary>
		/// Placeholders map as {0} license count, {1} expiration date and {2} registered date, with
		/// both dates in short form for the current culture. The format is applied once per decoded
		/// key, so an empty registration list yields an empty string.
		/// </summary>
		public string GetRegistrationsSummaryText(string format, string databaseConfigKey)
		{
			System.Collections.Generic.List<Registration> registrations = GetRegistrations(_connectionstring, _key, databaseConfigKey);
			System.Text.StringBuilder results = new System.Text.StringBuilder(1000);
			foreach (Registration reg in registrations)
			{
				results.AppendFormat(format,
					reg.GetNumberofLicenses(),
					reg.GetExpirationDate().ToShortDateString(),
					reg.GetRegisteredDate().ToShortDateString());
			}
			return results.ToString();
		}

		public int GetDevicesNumberOfLicensesNotExpired()
		{
			// Counts only over the device key setting; user licenses are not included.
			return GetDevicesNumberOfLicensesNotExpired(_connectionstring, _key, DEVICEREGISTRATIONKEYNAME);
		}

		public void ExpireDeviceBasedKeysToToday(int licenseQuantity)
		{
			ExpireDeviceBasedKeysToToday(_connectionstring, _key, licenseQuantity);
		}

		public void ExpireUserBasedKeysToToday(int licenseQuantity)
		{
			ExpireUserBasedKeysToToday(_connectionstring, _key, licenseQuantity);
		}

		public void ActivateDeviceBasedKeys(int licenseQuantity, int days)
		{
			ActivateDeviceBasedKeys(_connectionstring, _key, licenseQuantity, days);
		}

		public void ActivateUserBasedKeys(int licenseQuantity, int days)
		{
			ActivateUserBasedKeys(_connectionstring, _key, licenseQuantity, days);
		}

		/// <summary>
		/// Replaces the setting's value with a single new key that expires today for
		/// licenseQuantity licenses, so any earlier keys in that setting are not kept.
		/// </summary>
		public static void ExpireDeviceBasedKeysToToday(string hostedDatabaseConnectionString, byte[] key, int licenseQuantity)
		{
			DatabaseLicensing.SetDeviceBasedLicenseKey(hostedDatabaseConnectionString, key, DateTime.Today, licenseQuantity);
		}

		public static void ExpireUserBasedKeysToToday(string hostedDatabaseConnectionString, byte[] key, int licenseQuantity)
		{
			DatabaseLicensing.SetUserBasedLicenseKey(hostedDatabaseConnectionString, key, DateTime.Today, licenseQuantity);
		}

		/// <summary>
		/// The expiration is today's date plus days, counted from midnight. For example, days = 30
		/// gives midnight thirty days ahead, and a negative value gives a past date.
		/// </summary>
		public static void ActivateUserBasedKeys(string hostedDatabaseConnectionString, byte[] key, int licenseQuantity, int days)
		{
			DatabaseLicensing.SetUserBasedLicenseKey(hostedDatabaseConnectionString, key, DateTime.Today.AddDays(days), licenseQuantity);
		}

		public static void ActivateDeviceBasedKeys(string hostedDatabaseConnectionString, byte[] key, int licenseQuantity, int days)
		{
			DatabaseLicensing.SetDeviceBasedLicenseKey(hostedDatabaseConnectionString, key, DateTime.Today.AddDays(days), licenseQuantity);
		}

		public static void SetDeviceBasedLicenseKey(string hostedDatabaseConnectionString, byte[] key, DateTime expiration, int licenseQuantity)
		{
			DatabaseLicensing.SetLicenseKey(hostedDatabaseConnectionString, key, DEVICEREGISTRATIONKEYNAME, expiration, licenseQuantity);
		}

		public static void SetUserBasedLicenseKey(string hostedDatabaseConnectionString, byte[] key, DateTime expiration, int licenseQuantity)
		{
			DatabaseLicensing.SetLicenseKey(hostedDatabaseConnectionString, key, USERREGISTRATIONKEYNAME, expiration, licenseQuantity);
		}

		/// <summary>
		/// Unlike AppendLicenseKey, this saves only the new key string in place of whatever the
		/// setting held before.
		/// </summary>
		public static void SetLicenseKey(string hostedDatabaseConnectionString, byte[] key, string databaseConfigKey, DateTime expiration, int licenseQuantity)
		{
			//create the license key
			Registration reg = new Registration(key);
			string licenseKey;
			licenseKey = reg.CreateKey(expiration, licenseQuantity);

			//set the key in the database settings
			DBAppSettings appSettings = new DBAppSettings(hostedDatabaseConnectionString);
			appSettings.SaveSetting(databaseConfigKey, licenseKey);
		}

		public static List<Registration> GetRegistrations(string hostedDatabaseConnectionString, byte[] key, string databaseConfigKey)
		{
			// The databaseConfigKey chooses device or user keys, even though the helper it calls
			// is named for devices.
			return DatabaseLicensing.GetDevicesMultiKeyRegistration(hostedDatabaseConnectionString, key, databaseConfigKey).RegistrationKeys;
		}

		public static int GetDevicesNumberOfLicensesNotExpired(string hostedDatabaseConnectionString, byte[] key, string databaseConfigKey)
		{
			return DatabaseLicensing.GetDevicesMultiKeyRegistration(hostedDatabaseConnectionString, key, databaseConfigKey).GetTotalNumberofLicenses(true);
		}

		/// <summary>
		/// A missing setting reaches Decode as an empty string, because GetConfigurationByKey
		/// passes string.Empty as the default.
		/// </summary>
		public static MultiKeyRegistration GetDevicesMultiKeyRegistration(string hostedDatabaseConnectionString, byte[] key, string databaseConfigKey)
		{
			//get the previous license key(s)
			MultiKeyRegistration reg = new MultiKeyRegistration(key);
			reg.Decode(DatabaseLicensing.GetConfigurationByKey(hostedDatabaseConnectionString, databaseConfigKey));
			return reg;
		}

		/// <summary>
		/// Works as read, add, re-save: existing keys are decoded, the new key is added, and the
		/// whole set is encoded again. The string returned by CreateKey is not kept; the
		/// Registration object itself is added and encoded with the others.
		/// </summary>
		public static void AppendLicenseKey(string hostedDatabaseConnectionString, byte[] key, string databaseConfigKey, DateTime expiration, int licenseQuantity)
		{
			//get the previous license key(s)
			DBAppSettings appSettings = new DBAppSettings(hostedDatabaseConnectionString);
			MultiKeyRegistration reg = new MultiKeyRegistration(key);
			reg.Decode(appSettings.GetSetting(databaseConfigKey, ""));

			//get the this license key
			Registration newKey = new Registration(key);
			newKey.CreateKey(expiration, licenseQuantity);

			//add them together
			reg.Add(newKey);

			//re-save
			appSettings.SaveSetting(databaseConfigKey, reg.Encode());
		}
		/// <summary>
		/// Setting names under which the device and user license keys are stored.
		/// </summary>
		private const string DEVICEREGISTRATIONKEYNAME = "RegistrationKey";
		private const string USERREGISTRATIONKEYNAME = "UsersRegistrationKey";
		/// <summary>
		/// Setting names that ClearUsers and ClearDevices blank; they are separate from the license
		/// key settings.
		/// </summary>
		private const string USERS = "Users";
		private const string DEVICES = "Devices";
		/// <summary>
		/// Set once by the constructor and passed to every static call made from the instance
		/// methods.
		/// </summary>
		private string _connectionstring;
		private byte[] _key;

		/// <summary>
		/// Blanks the device and user settings but leaves the license keys; ClearDeviceAndUserKeys
		/// removes those.
		/// </summary>
		public static void ClearDevicesAndUsers(string hostedDatabaseConnectionString)
		{
			ClearDevices(hostedDatabaseConnectionString);	//deleteing all deviceid
			ClearUsers(hostedDatabaseConnectionString);		//deleteing all userid
		}

		public static void ClearDevices(string hostedDatabaseConnectionString)
		{
			DatabaseLicensing.ClearConfigurationByKey(hostedDatabaseConnectionString, DEVICES);
		}

		public static void ClearUsers(string hostedDatabaseConnectionString)
		{
			DatabaseLicensing.ClearConfigurationByKey(hostedDatabaseConnectionString, USERS);
		}

		public static void ClearDeviceAndUserKeys(string hostedDatabaseConnectionString)
		{
			DatabaseLicensing.ClearLicenseKeys(hostedDatabaseConnectionString, DEVICEREGISTRATIONKEYNAME);
			DatabaseLicensing.ClearLicenseKeys(hostedDatabaseConnectionString, USERREGISTRATIONKEYNAME);
		}

		/// <summary>
		/// Deletes the setting outright, whereas ClearConfigurationByKey keeps the setting with an
		/// empty value.
		/// </summary>
		public static void ClearLicenseKeys(string hostedDatabaseConnectionString, string databaseConfigKey)
		{
			DBAppSettings appSettings = new DBAppSettings(hostedDatabaseConnectionString);
			appSettings.DeleteSetting(databaseConfigKey);
		}

		public static void ClearConfigurationByKey(string hostedDatabaseConnectionString, string databaseConfigKey)
		{
			DBAppSettings appSettings = new DBAppSettings(hostedDatabaseConnectionString);
			appSettings.SaveSetting(databaseConfigKey, string.Empty);
		}

		public static string GetConfigurationByKey(string hostedDatabaseConnectionString, string databaseConfigKey)
		{
			DBAppSettings appSettings = new DBAppSettings(hostedDatabaseConnectionString);
			return appSettings.GetSetting(databaseConfigKey, string.Empty);
		}
	}
}
