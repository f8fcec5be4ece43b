/*
 * Holds one SqlConnection built from the caller's connection string and uses it to delete old
 * backup and restore history through sp_delete_backuphistory. The connection opens on first use
 * and stays open until Dispose. The procedure name is unqualified, so it resolves against the
 * database that the connection string opens.
 */
using System;
using System.Data.SqlClient;

namespace Valrovio.Framework.Database
{
    public class DatabaseHelperMsdb : IDisposable
    {
        private SqlConnection sqlConnDatabase;
        private bool disposed;

        public DatabaseHelperMsdb(string DatabaseConnectionString)
        {
            sqlConnDatabase = new SqlConnection();
            sqlConnDatabase.ConnectionString = DatabaseConnectionString;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                { DisposeConnection(); }

                disposed = true;
            }
        }

        private void DisposeConnection()
        {
            if (sqlConnDatabase != null) { sqlConnDatabase.Dispose(); }
        }

        private void ReopenConnectionIfClosed()
        {
            if (sqlConnDatabase.State == System.Data.ConnectionState.Closed) { sqlConnDatabase.Open(); }
        }

        ~DatabaseHelperMsdb()
        {
            Dispose(false);
        }

        /// <summary>
        /// Removes history entries older than oldestDate. Connection failures during open escape
        /// unwrapped, while procedure errors are rethrown with their message and stack trace
        /// appended.
        /// </summary>
        public void ClearBackupDatabaseHistory(DateTime oldestDate)
        {
            ReopenConnectionIfClosed();

            try
            {
                SqlCommand sqlCmd = new SqlCommand();
                sqlCmd.Connection = sqlConnDatabase;
                sqlCmd.CommandType = System.Data.CommandType.StoredProcedure;
                sqlCmd.CommandText = "sp_delete_backuphistory";
                sqlCmd.Parameters.Add("@oldest_date", oldestDate);
                sqlCmd.ExecuteNonQuery();
            }
            catch (Exception ex) { throw new Exception(string.Format("Failed to access server. (ClearBackupDatabaseHistory) {0}{1}", ex.Message, ex.StackTrace)); }
        }
    }
}
