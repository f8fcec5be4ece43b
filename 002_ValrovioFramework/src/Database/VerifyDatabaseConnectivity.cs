/*
 * Checks whether a SQL Server connection string works by opening a connection and reading one row
 * from SELECT getdate(). Both methods run the same steps and differ only in failure handling:
 * VerifyDBConnectionAllowExceptions rethrows open and query exceptions, while VerifyDBConnection
 * catches both and returns false.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Valrovio.Framework.Database {
  public class VerifyDatabaseConnectivity {
        /// <summary>
        /// This method will allow the progamer to see the exception that was thrown
	    /// </summary>
        public static bool VerifyDBConnectionAllowExceptions(string ConnectionString) {
            bool isConnected = false;

            SqlConnection conn = new SqlConnection();
            conn.ConnectionString = ConnectionString;

            SqlCommand cmd = new SqlCommand("SELECT getdate() as dateverify", conn);

            try {
                conn.Open();
            } catch (Exception ex) {
                throw ex;
            }

            try {
                // CloseConnection makes closing the reader close the connection too, so the later
                // Close in finally finds it already closed.
                SqlDataReader reader = cmd.ExecuteReader(CommandBehavior.CloseConnection);

                // The result is true only when the query returns a row; the date value itself is
                // never read.
                if (reader.Read()) {
                    isConnected = true;
                }

                reader.Close();
            } catch (Exception ex) {
                isConnected = false;
                throw ex;
            } finally {
                conn.Close();
            }

            return isConnected;
        }

        /// <summary>
        /// Verify DB Connections
        /// </summary>
        public static bool VerifyDBConnection(string ConnectionString) {
            bool isConnected = false;

            SqlConnection conn = new SqlConnection();
            conn.ConnectionString = ConnectionString;

            SqlCommand cmd = new SqlCommand("SELECT getdate() as dateverify", conn);

            try {
                conn.Open();
            } catch (Exception) {
                // A failed open returns false at once, and the query is never sent.
                isConnected = false;
                return isConnected;
            }

            try {
                SqlDataReader reader = cmd.ExecuteReader(CommandBehavior.CloseConnection);

                if (reader.Read()) {
                    isConnected = true;
                }

                reader.Close();
            } catch (Exception) {
                // Query failures are swallowed as well, so the caller cannot tell them apart from
                // open failures.
                isConnected = false;
            } finally {
                conn.Close();
            }

            return isConnected;
        }
    }
}
