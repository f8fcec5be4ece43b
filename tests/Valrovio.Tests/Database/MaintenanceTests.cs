/*
 * Tests the database administration helpers against the server process that SqlServerFixture
 * starts, shared by every class in the "SqlServer" collection. Each test creates its own database
 * through the fixture, drives DBMaintenance, BackupDatabase, RestoreDatabase, DatabaseHelperMaster
 * or DatabaseHelperMsdb over a connection to master or msdb, and reads results back through
 * DatabaseLookup. Pooled connections matter throughout: a session the pool keeps open holds a
 * database in use. Before any step that needs the database free, the tests kill its processes or
 * clear all pools.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using Valrovio.Framework.Database;
using Xunit;

namespace Valrovio.Tests.Database
{
    /// <summary>
    /// Tests in one xUnit collection share one fixture instance and do not run in parallel with
    /// each other. Every test still uses a database name of its own, because all of them run
    /// against the same server.
    /// </summary>
    [Collection("SqlServer")]
    public class MaintenanceTests
    {
        readonly SqlServerFixture _sql;
        public MaintenanceTests(SqlServerFixture sql) { _sql = sql; }

        /// <summary>
        /// Two GO-separated batches, so the table exists before the insert batch runs. The single
        /// row gets client_id 1, which the lookups on client_id = 1 depend on.
        /// </summary>
        const string Clients = "CREATE TABLE client (client_id int IDENTITY(1,1) PRIMARY KEY, client_name nvarchar(50), client_created_tm datetime DEFAULT (getdate()))\nGO\nINSERT INTO client (client_name) VALUES ('Acme')\nGO";

        [Fact]
        public void Maintenance_lists_kills_takes_offline_and_detaches()
        {
            string conn = _sql.NewDatabase("Maint", Clients);
            var maint = new DBMaintenance(_sql.Connection("master"));
            // This connection is left open on purpose, so the database has a live session for the
            // in-use checks that follow.
            var open = new SqlConnection(conn);
            open.Open();

            Assert.True(maint.DatabaseExists("Maint"));
            Assert.False(maint.DatabaseExists("NoSuchDb"));
            Assert.Contains("Maint", maint.UserDatabasesCollection());
            Assert.DoesNotContain("master", maint.UserDatabasesCollection());
            // The argument is a LIKE-style pattern, and master is the only system database
            // expected to match mast%.
            Assert.Equal(new[] { "master" }, maint.SystemDatabasesCollection("mast%").ToArray());
            Assert.True(maint.GetConnectedProcessCount("Maint") >= 1);

            // The order matters here: TakeOffline fails while open holds a session, so
            // KillProcesses has to come before the second TakeOffline.
            Assert.Throws<SqlException>(() => maint.TakeOffline("Maint")); // still in use
            maint.KillProcesses("Maint");
            Assert.Equal(0, maint.GetConnectedProcessCount("Maint"));
            // The killed session leaves open broken, so any command on it throws. ClearAllPools
            // then discards the pooled connections, so later opens start on new sessions.
            Assert.ThrowsAny<Exception>(() => new SqlCommand("SELECT 1", open).ExecuteScalar());
            SqlConnection.ClearAllPools();

            maint.TakeOffline("Maint");
            // While the database is offline, even a plain count over conn raises SqlException.
            // After PutOnline the pools are cleared again, so the count of 1 is read through a new
            // connection.
            Assert.Throws<SqlException>(() => DatabaseLookup.DCount("client", "1 = 1", conn));
            maint.PutOnline("Maint");
            SqlConnection.ClearAllPools();
            Assert.Equal(1, DatabaseLookup.DCount("client", "1 = 1", conn));

            maint.KillProcesses("Maint"); // the pool keeps DCount's connection to the database
            // The detach runs only after the kill above. Once detached, the database no longer
            // shows in DatabaseExists.
            maint.DetachDatabase("Maint");
            Assert.False(maint.DatabaseExists("Maint"));
        }

        [Fact]
        public void Backup_then_restore_under_another_name_reads_the_rows_back()
        {
            string conn = _sql.NewDatabase("Source", Clients);
            string file = Path.Combine(_sql.DataFolder, "source.bak");

            // The backup is taken before the update, so the .bak file still holds the 'Acme' row.
            new BackupDatabase().Backup(_sql.Connection("master"), file, "Source");
            Assert.True(File.Exists(file));
            DatabaseCommands.RunCommand("UPDATE client SET client_name = 'Changed'", conn);
            // Restoring under the name Copy leaves Source in place. The two reads below show that
            // Copy has the backed-up value while Source keeps the change.
            new RestoreDatabase().Restore(_sql.Connection("master"), file, "Copy");

            Assert.Equal("Acme", DatabaseLookup.DLookup("client_name", "client", "client_id = 1", _sql.Connection("Copy"), null));
            Assert.Equal("Changed", DatabaseLookup.DLookup("client_name", "client", "client_id = 1", conn, null));
        }

        [Fact]
        public void Master_creates_restores_and_drops_databases_and_keeps_logins()
        {
            // Takes the same host, port, timeout of 15, instance and credentials that the
            // fixture's Connection passes to ConnectionStringHelper. The helper is disposable,
            // which is why it sits in a using block.
            using (var master = new DatabaseHelperMaster("127.0.0.1", _sql.Port.ToString(), 15, SqlServerFixture.Instance, "sa", "pw"))
            {
                master.CreateDatabase(@"C:\Data", "Created");
                master.AddLogin("clerk", "secret", "Created");
                // Adding a login name that already exists is expected to throw exactly Exception,
                // not a subtype. The same holds for dropping a login that is already gone.
                Assert.Throws<Exception>(() => master.AddLogin("clerk", "again", null));
                master.DropLogin("clerk");
                Assert.Throws<Exception>(() => master.DropLogin("clerk"));
                // One command text holding two statements separated by a newline and no GO, run
                // against the new database.
                DatabaseCommands.RunCommand("CREATE TABLE t (v int)\nINSERT INTO t VALUES (7)", _sql.Connection("Created"));
                new BackupDatabase().Backup(_sql.Connection("master"), Path.Combine(_sql.DataFolder, "created.bak"), "Created");
                master.Restore(Path.Combine(_sql.DataFolder, "created.bak"), "Restored");
                Assert.Equal(7, DatabaseLookup.DLookup("v", "t", "1 = 1", _sql.Connection("Restored"), null));
                SqlConnection.ClearAllPools();
                // the stand-in sees the pooled sessions end only when their sockets close: until then the drop is refused (in use)
                for (int tries = 0; ; tries++)
                {
                    try { Assert.True(master.DropDatabase("Restored")); break; }
                    catch (Exception) when (tries < 50) { System.Threading.Thread.Sleep(100); }
                }
                Assert.True(master.DropDatabase("Restored")); // a missing database is no error
                Assert.Contains("127.0.0.1", master.GetConnectedIPAddressesUnique(_sql.Port.ToString()));
                Assert.False(master.DatabaseExists("Restored"));
                Assert.True(master.DatabaseExists("Created"));
            }
        }

        [Fact]
        public void Msdb_history_of_backups_is_cleared_up_to_a_date()
        {
            _sql.NewDatabase("History", Clients);
            new BackupDatabase().Backup(_sql.Connection("master"), Path.Combine(_sql.DataFolder, "history.bak"), "History");
            string msdb = _sql.Connection("msdb");
            Assert.True(DatabaseLookup.DCount("backupset", "database_name = 'History'", msdb) >= 1);

            // Clearing history up to yesterday keeps the backup just taken, and clearing up to
            // tomorrow removes it. So the cut-off date bounds which backupset rows are deleted,
            // and each call uses a helper of its own.
            using (var helper = new DatabaseHelperMsdb(msdb)) helper.ClearBackupDatabaseHistory(DateTime.Now.AddDays(-1));
            Assert.True(DatabaseLookup.DCount("backupset", "database_name = 'History'", msdb) >= 1);
            using (var helper = new DatabaseHelperMsdb(msdb)) helper.ClearBackupDatabaseHistory(DateTime.Now.AddDays(1));
            Assert.Equal(0, DatabaseLookup.DCount("backupset", "database_name = 'History'", msdb));
        }
    }
}
