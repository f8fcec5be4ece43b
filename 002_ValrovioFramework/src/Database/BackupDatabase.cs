/*
 * Runs a SQL Server BACKUP DATABASE statement to a disk file, in three overloads that differ only
 * in how the connection string is obtained and whether a media password is added. Each overload
 * opens its own connection and binds the database name and file path as parameters. It then
 * executes the statement synchronously and closes and disposes the connection in a finally block,
 * whether or not the backup succeeds. No state is kept between calls.
 */
using System.Data;
using System.Data.SqlClient;
using System;

namespace Valrovio.Framework.Database
{
    /// <summary>
    /// Creates full backups of SQL Server databases.
    /// </summary>
    public class BackupDatabase
    {
        /// <summary>
        /// Uses the caller's connection string exactly as given; the database to back up is chosen
        /// by name in the statement, not by the connection's default database.
        /// </summary>
        public void Backup(string ConnectionString, string BackupFileName, string DatabaseToBackup)
        {
            SqlConnection vConnection = new SqlConnection();
            vConnection.ConnectionString = ConnectionString;

            try
            {
                vConnection.Open();
                SqlCommand Consulta;
                Consulta = new SqlCommand();
                Consulta.CommandType = CommandType.Text;
                // WITH INIT overwrites any backup sets already in the file instead of appending,
                // so after each call the file holds only this backup. BACKUP DATABASE accepts
                // variables in place of the database name and path, which lets both be bound as
                // parameters.
                Consulta.CommandText = "BACKUP DATABASE @DatabaseToBackup TO DISK = @BackupFileName WITH INIT";
                // A null argument becomes DBNull.Value, so the parameter is still declared and the
                // null is passed on to SQL Server.
                Consulta.Parameters.AddWithValue("@DatabaseToBackup", (object)DatabaseToBackup ?? DBNull.Value);
                Consulta.Parameters.AddWithValue("@BackupFileName", (object)BackupFileName ?? DBNull.Value);
                Consulta.Connection = vConnection;

                // CommandTimeout is in seconds, so 30000 allows about 8 h 20 min. The other
                // overloads use the same value.
                Consulta.CommandTimeout = 30000;

                // Blocks until the server finishes the backup or the timeout expires; a
                // server-side failure surfaces here as a SqlException.
                Consulta.ExecuteReader();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Runs even when Open or the backup throws, so the connection is released on every
                // path.
                vConnection.Close();
                vConnection.Dispose();
            }
        }

        /// <summary>
        /// Same steps as the first overload, but adds MEDIAPASSWORD, so later restores from this
        /// media need the same password.
        /// </summary>
        public void Backup(string ConnectionString, string BackupFileName, string DatabaseToBackup, string MediaPassword)
        {
            SqlConnection vConnection = new SqlConnection();
            vConnection.ConnectionString = ConnectionString;

            try
            {
                vConnection.Open();
                SqlCommand Consulta;
                Consulta = new SqlCommand();
                Consulta.CommandType = CommandType.Text;
                Consulta.CommandText = "BACKUP DATABASE @DatabaseToBackup TO DISK = @BackupFileName WITH INIT, MEDIAPASSWORD = @MediaPassword";
                Consulta.Parameters.AddWithValue("@DatabaseToBackup", (object)DatabaseToBackup ?? DBNull.Value);
                Consulta.Parameters.AddWithValue("@BackupFileName", (object)BackupFileName ?? DBNull.Value);
                Consulta.Parameters.AddWithValue("@MediaPassword", (object)MediaPassword ?? DBNull.Value);
                Consulta.Connection = vConnection;
                Consulta.CommandTimeout = 30000;
                Consulta.ExecuteReader();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                vConnection.Close();
                vConnection.Dispose();
            }
        }

        public void Backup(string Server, string Instance, string User, string Password, string BackupFileName, string DatabaseToBackup)
        {
            SqlConnection vConnection = new SqlConnection();
            // Builds the connection string from its parts and passes master as the database,
            // rather than the database being backed up.
            vConnection.ConnectionString = ConnectionStringHelper.ConnectionString(Server, Instance, "master", User, Password);

            try
            {
                vConnection.Open();
                SqlCommand Consulta;
                Consulta = new SqlCommand();
                Consulta.CommandType = CommandType.Text;
                Consulta.CommandText = "BACKUP DATABASE @DatabaseToBackup TO DISK = @BackupFileName WITH INIT";
                Consulta.Parameters.AddWithValue("@DatabaseToBackup", (object)DatabaseToBackup ?? DBNull.Value);
                Consulta.Parameters.AddWithValue("@BackupFileName", (object)BackupFileName ?? DBNull.Value);
                Consulta.Connection = vConnection;
                Consulta.CommandTimeout = 30000;

                Consulta.ExecuteReader();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                vConnection.Close();
                vConnection.Dispose();
            }
        }
    }
}
