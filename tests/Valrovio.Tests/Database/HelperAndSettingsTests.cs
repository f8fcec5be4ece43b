/*
 * Checks the database helpers against the shared SQL Server fixture. DatabaseHelper runs
 * GO-separated scripts, reads column values and table columns, and adds and drops users.
 * Connectivity is checked through the instance name. DBAppSettings and DatabaseLicensing store and
 * read back settings and licence keys. Each test builds its own database from a script through
 * NewDatabase.
 */
using System;
using System.Linq;
using Valrovio.Framework;
using Valrovio.Framework.Configuration;
using Valrovio.Framework.Database;
using Valrovio.Framework.Licensing;
using Xunit;

namespace Valrovio.Tests.Database
{
    [Collection("SqlServer")]
    public class HelperAndSettingsTests
    {
        readonly SqlServerFixture _sql;
        public HelperAndSettingsTests(SqlServerFixture sql) { _sql = sql; }

        /// <summary>
        /// A key-to-value table with the key as primary key, so a key can hold only one row.
        /// </summary>
        const string Settings = "CREATE TABLE AppSettings (SettingKey nvarchar(255) NOT NULL PRIMARY KEY, SettingValue nvarchar(max) NULL)\nGO";

        [Fact]
        public void Helper_runs_a_go_script_reads_columns_and_manages_users()
        {
            string conn = _sql.NewDatabase("Helper", "CREATE TABLE resource (resource_id int IDENTITY(1,1) NOT NULL, resource_name nvarchar(50) NOT NULL, resource_notes ntext NULL)\nGO\nINSERT INTO resource (resource_name) VALUES ('Room')\nGO\n");
            // The login must exist on the server before a database user can be mapped to it below.
            using (var master = new DatabaseHelperMaster(_sql.Connection("master"))) master.AddLogin("helperlogin", "pw", null);

            using (var helper = new DatabaseHelper(conn))
            {
                // The script's first batch inserts Desk and its second names a missing table.
                // Assert.Throws demands exactly Exception, not a subclass.
                Assert.Throws<Exception>(() => helper.ExecuteSql("INSERT INTO resource (resource_name) VALUES ('Desk')\nGO\nINSERT INTO nosuch VALUES (1)\nGO"));
                // 2 rows are Room and Desk, so the batch that ran before the failing one stays in
                // the table.
                Assert.Equal("2", helper.RetrieveColumnAsString("SELECT count(*) AS n FROM resource", "n", true));
                var columns = helper.GetTableColumns("resource");
                // Columns come back in table order as name, SQL type and nullability.
                Assert.Equal(new[] { "resource_id:int:False", "resource_name:nvarchar:False", "resource_notes:ntext:True" },
                    columns.Select(c => c.Name + ":" + c.Type + ":" + c.IsNullable).ToArray());
                Assert.Equal("2", helper.RetrieveColumnAsString("SELECT count(*) AS n FROM resource", "n", false));
                Assert.Equal(3, helper.GetTableColumns("resource").Count); // on the connection left open
            }
            using (var helper = new DatabaseHelper(conn))
            {
                helper.AddUser("helperuser", "helperlogin");
                // Adding the same user twice throws, and so does dropping a user that is already
                // gone.
                Assert.ThrowsAny<Exception>(() => helper.AddUser("helperuser", "helperlogin"));
                helper.AddRoleMember("helperuser", "db_owner");
                helper.DropUser("helperuser");
                Assert.ThrowsAny<Exception>(() => helper.DropUser("helperuser"));
            }
        }

        [Fact]
        public void Connectivity_is_verified_through_the_instance_name()
        {
            // A null port with the fixture's instance name still reaches master.
            Assert.True(VerifyDatabaseConnectivity.VerifyDBConnection(
                ConnectionStringHelper.SqlConnectionString("127.0.0.1", null, 15, SqlServerFixture.Instance, "master", "sa", "pw")));
            // An unknown database gives false rather than an exception.
            Assert.False(VerifyDatabaseConnectivity.VerifyDBConnection(_sql.Connection("NoSuchDb")));
        }

        [Fact]
        public void Settings_and_licence_keys_are_saved_and_read_back()
        {
            string conn = _sql.NewDatabase("Settings", Settings);
            var settings = new DBAppSettings(conn);
            settings.SaveSetting("Devices", "pc1|id1");
            // Saving an existing key replaces its value, tab included.
            settings.SaveSetting("Devices", "pc1|id1\tpc2|id2");
            Assert.Equal("pc1|id1\tpc2|id2", settings.GetSetting("Devices", null));
            settings.DeleteSetting("Devices");
            Assert.Equal("none", settings.GetSetting("Devices", "none"));

            byte[] key = Enumerable.Range(1, 24).Select(i => (byte)i).ToArray();
            DatabaseLicensing.SetDeviceBasedLicenseKey(conn, key, DateTime.Today.AddDays(30), 5);
            DatabaseLicensing.AppendLicenseKey(conn, key, "RegistrationKey", DateTime.Today.AddDays(10), 2);
            // Both keys are unexpired, so their licences add up: 5 from the device key plus 2 from
            // RegistrationKey gives 7.
            Assert.Equal(7, new DatabaseLicensing(conn, key).GetDevicesNumberOfLicensesNotExpired());
            DatabaseLicensing.ClearDeviceAndUserKeys(conn);
            // After clearing, the RegistrationKey value reads back as an empty string.
            Assert.Equal("", DatabaseLicensing.GetConfigurationByKey(conn, "RegistrationKey"));
        }
    }
}
