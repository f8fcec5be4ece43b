/*
 * Exercises DatabaseLookup counts and lookups, DatabaseCommands inserts and updates, and DBExport
 * against a two-row user table. Each test creates its own database from the same script.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using Valrovio.Framework.Database;
using Xunit;

namespace Valrovio.Tests.Database
{
    [Collection("SqlServer")]
    public class LookupAndCommandTests
    {
        readonly SqlServerFixture _sql;
        public LookupAndCommandTests(SqlServerFixture sql) { _sql = sql; }

        /// <summary>
        /// Gives anna id 1, active by default, and bert id 2, inactive.
        /// </summary>
        const string Users = @"CREATE TABLE [dbo].[user] ([user_user_id] [int] IDENTITY(1,1) NOT NULL, [user_username] [nvarchar](50) NULL,
  [user_inactive] [bit] NOT NULL CONSTRAINT [DF_user_inactive] DEFAULT ((0)), CONSTRAINT [PK_user] PRIMARY KEY CLUSTERED ([user_user_id] ASC)) ON [PRIMARY]
GO
INSERT INTO [user] (user_username) VALUES (N'anna')
INSERT INTO [user] (user_username, user_inactive) VALUES (N'bert', 1)
GO";

        [Fact]
        public void Lookups_count_read_values_and_fill_tables()
        {
            string conn = _sql.NewDatabase("Lookups", Users);

            // Only anna has user_inactive = 0.
            Assert.Equal(1, DatabaseLookup.DCount("[user]", "user_inactive = 0", conn));
            Assert.Equal(1, DatabaseLookup.DCountWithParameter("[user]", "user_username = @name", conn, new SqlParameter("@name", "bert")));
            Assert.Equal("bert", new DatabaseLookup(conn).DLookup("user_username", "[user]", "user_user_id = 2", null));
            // No row has id 9, so the given default "none" comes back.
            Assert.Equal("none", DatabaseLookup.DLookup("user_username", "[user]", "user_user_id = 9", conn, "none"));
            var table = DatabaseLookup.DLookupDataTableWithParameters("*", "[user]", "user_inactive = @inactive", conn, new SqlParameter("@inactive", true));
            Assert.Equal("bert", table.Rows[0]["user_username"]);
            // The bit column arrives as the boolean true.
            Assert.Equal(true, table.Rows[0]["user_inactive"]);
            Assert.Equal(new Dictionary<string, int> { { "[user]", 2 } }, DatabaseLookup.MultipleDCountsByTableNames(new List<string> { "[user]" }, conn));
        }

        [Fact]
        public void Commands_insert_update_and_return_the_new_identity()
        {
            string conn = _sql.NewDatabase("Commands", Users);

            // Parameter names are bare column names, without "@".
            object id = DatabaseCommands.InsertValuesReturnIdentity("[user]", "user_user_id", conn, new SqlParameter("user_username", "carl"));
            // Assert.Equal compares as objects here, so the identity must come back as a boxed
            // decimal. An int 3 would not be equal.
            Assert.Equal(3m, id);
            Assert.Equal(1, DatabaseCommands.InsertValues("[user]", conn, new SqlParameter("user_username", "dora")));
            // Ids 3 and 4 (carl and dora) match, so 2 rows change.
            Assert.Equal(2, DatabaseCommands.UpdateValues("user_inactive", "[user]", (object)true, "user_user_id >= 3", conn));
            // bert plus carl and dora make 3 inactive users.
            Assert.Equal(3, DatabaseLookup.DCount("[user]", "user_inactive = 1", conn));
        }

        [Fact]
        public void Export_writes_a_table_to_a_delimited_file()
        {
            string conn = _sql.NewDatabase("Export", Users);
            // The file goes in the fixture's data folder rather than the temp folder.
            string file = Path.Combine(_sql.DataFolder, "users.csv");

            // The "1 = 1" condition lets the ORDER BY ride in the where clause, so the rows come
            // out as anna then bert.
            DBExport.ExportDataTableToFile(DatabaseLookup.DLookupDataTable("user_user_id, user_username", "[user]", "1 = 1 ORDER BY user_user_id", conn), file, ",", "\"");

            string[] lines = File.ReadAllLines(file);
            // One header line plus one line per row, 2 rows, gives 3. The header is unquoted, and
            // each value is wrapped in double quotes and separated by commas.
            Assert.Equal(3, lines.Length);
            Assert.StartsWith("user_user_id,user_username", lines[0]);
            Assert.StartsWith("\"1\",\"anna\"", lines[1]);
            Assert.StartsWith("\"2\",\"bert\"", lines[2]);
        }
    }
}
