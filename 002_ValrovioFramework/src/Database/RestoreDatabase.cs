/*
 * Restores SQL Server databases from backup files on disk with RESTORE DATABASE ... WITH REPLACE,
 * which overwrites any existing database of the target name. Each overload opens a connection of
 * its own, runs one statement, and closes and disposes that connection in finally, so the class
 * holds no fields and keeps nothing between calls. Overloads add a media password, MOVE clauses
 * that place the restored files at new paths, or a master connection string built from server
 * parts. Two overloads are static and three are instance methods.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Valrovio.Framework.Database
{
    public class RestoreDatabase
    {
        public void Restore(string ConnectionString, string BackupFileName, string RestoredDatabaseName)
        {
            // Create SQL connection
            SqlConnection SQLConn = new SqlConnection();
            // RESTORE needs exclusive use of the target database, so this connection must not have
            // the target as its current database.
            SQLConn.ConnectionString = ConnectionString;

            try
            {
                // Open connection
                SQLConn.Open();

                // Create a command object to execute SQL query
                SqlCommand SQLcmd = new SqlCommand();
                SQLcmd.CommandType = CommandType.Text;
                // RESTORE accepts variables in place of literals for the database name and disk
                // path, so both go as parameters.
                SQLcmd.CommandText = "RESTORE DATABASE @RestoredDatabaseName FROM DISK = @BackupFileName WITH REPLACE ";
                SQLcmd.Parameters.AddWithValue("@RestoredDatabaseName", RestoredDatabaseName);
                SQLcmd.Parameters.AddWithValue("@BackupFileName", BackupFileName);
                SQLcmd.Connection = SQLConn;
                // The restore runs when the command executes; no result rows are used.
                SQLcmd.ExecuteReader();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                SQLConn.Close();
                SQLConn.Dispose();
            }
        }

        public void Restore(string ConnectionString, string BackupFileName,
            string RestoredDatabaseName, string MediaPassword)
        {
            SqlConnection dbConnection = new SqlConnection();
            dbConnection.ConnectionString = ConnectionString;

            try
            {
                dbConnection.Open();

                SqlCommand dbcmd = new SqlCommand();
                dbcmd.CommandType = CommandType.Text;
                // MEDIAPASSWORD must match the password the backup media was written with, or the
                // restore fails.
                dbcmd.CommandText = "RESTORE DATABASE @RestoredDatabaseName FROM DISK = @BackupFileName WITH REPLACE " +
                    ", MEDIAPASSWORD = @MediaPassword";
                dbcmd.Parameters.AddWithValue("@RestoredDatabaseName", RestoredDatabaseName);
                dbcmd.Parameters.AddWithValue("@BackupFileName", BackupFileName);
                dbcmd.Parameters.AddWithValue("@MediaPassword", MediaPassword);
                dbcmd.Connection = dbConnection;
                dbcmd.ExecuteReader();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                dbConnection.Close();
                dbConnection.Dispose();
            }
        }

        /// <summary>
        /// MOVE maps each logical file name stored in the backup to a new physical path, so a copy
        /// can sit beside the source database. For example, OriginalDatabaseFileName Shop with
        /// DestinationDatabaseFileName D:\Copy\Shop2.mdf relocates that file. In the signature, the
        /// log's logical name comes before the data file's, and the destinations follow in the same
        /// log-then-data order.
        /// </summary>
        public static void Restore(string ConnectionString, string BackupFileName, string RestoredDatabaseName, string MediaPassword, string OriginalLogFileName, string OriginalDatabaseFileName, string DestinationLogFileName, string DestinationDatabaseFileName)
        {
            SqlConnection dbConnection = new SqlConnection();
            dbConnection.ConnectionString = ConnectionString;

            try
            {
                dbConnection.Open();

                SqlCommand dbcmd = new SqlCommand();
                dbcmd.CommandType = CommandType.Text;
                dbcmd.CommandText = "RESTORE DATABASE @RestoredDatabaseName FROM DISK = @BackupFileName WITH REPLACE , MEDIAPASSWORD = @MediaPassword, MOVE @OriginalDatabaseFileName to @DestinationDatabaseFileName, MOVE @OriginalLogFileName to @DestinationLogFileName";
                dbcmd.Parameters.AddWithValue("@RestoredDatabaseName", RestoredDatabaseName);
                dbcmd.Parameters.AddWithValue("@BackupFileName", BackupFileName);
                dbcmd.Parameters.AddWithValue("@MediaPassword", MediaPassword);
                dbcmd.Parameters.AddWithValue("@OriginalDatabaseFileName", OriginalDatabaseFileName);
                dbcmd.Parameters.AddWithValue("@DestinationDatabaseFileName", DestinationDatabaseFileName);
                dbcmd.Parameters.AddWithValue("@OriginalLogFileName", OriginalLogFileName);
                dbcmd.Parameters.AddWithValue("@DestinationLogFileName", DestinationLogFileName);

                dbcmd.Connection = dbConnection;
                dbcmd.ExecuteReader();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                dbConnection.Close();
                dbConnection.Dispose();
            }
        }

        /// <summary>
        /// Same MOVE restore without a media password, keeping the log-before-data parameter order
        /// of the overload above.
        /// </summary>
        public static void Restore(string ConnectionString,
            string BackupFileName,
            string RestoredDatabaseName,
            string OriginalLogFileName,
            string OriginalDatabaseFileName,
            string DestinationLogFileName,
            string DestinationDatabaseFileName)
        {
            SqlConnection dbConnection = new SqlConnection();
            dbConnection.ConnectionString = ConnectionString;

            try
            {
                dbConnection.Open();
                SqlCommand dbcmd = new SqlCommand();
                dbcmd.CommandType = CommandType.Text;
                dbcmd.CommandText = "RESTORE DATABASE @RestoredDatabaseName " +
                    "FROM DISK = @BackupFileName " +
                    "WITH REPLACE, MOVE @OriginalDatabaseFileName to @DestinationDatabaseFileName, MOVE @OriginalLogFileName to @DestinationLogFileName";
                dbcmd.Parameters.AddWithValue("@RestoredDatabaseName", RestoredDatabaseName);
                dbcmd.Parameters.AddWithValue("@BackupFileName", BackupFileName);
                dbcmd.Parameters.AddWithValue("@OriginalDatabaseFileName", OriginalDatabaseFileName);
                dbcmd.Parameters.AddWithValue("@DestinationDatabaseFileName", DestinationDatabaseFileName);
                dbcmd.Parameters.AddWithValue("@OriginalLogFileName", OriginalLogFileName);
                dbcmd.Parameters.AddWithValue("@DestinationLogFileName", DestinationLogFileName);

                dbcmd.Connection = dbConnection;
                dbcmd.ExecuteReader();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                dbConnection.Close();
                dbConnection.Dispose();
            }
        }

        public void Restore(string Server, string Instance, string User,
            string Password, string BackupFileName,
            string RestoredDatabaseName)
        {
            // Create SQL connection
            SqlConnection SQLConn = new SqlConnection();
            // The database in the connection string is fixed to master, so the restore never runs
            // from inside its own target.
            SQLConn.ConnectionString = ConnectionStringHelper.ConnectionString(Server, Instance, "master", User, Password);

            try
            {
                // Open connection
                SQLConn.Open();

                // Create a command object to execute SQL query
                SqlCommand SQLcmd = new SqlCommand();
                SQLcmd.CommandType = CommandType.Text;
                SQLcmd.CommandText = "RESTORE DATABASE @RestoredDatabaseName FROM DISK = @BackupFileName WITH REPLACE ";
                SQLcmd.Parameters.AddWithValue("@RestoredDatabaseName", RestoredDatabaseName);
                SQLcmd.Parameters.AddWithValue("@BackupFileName", BackupFileName);
                SQLcmd.Connection = SQLConn;
                SQLcmd.ExecuteReader();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                SQLConn.Close();
                SQLConn.Dispose();
            }
        }
    }
}
