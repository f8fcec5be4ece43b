/*
 * Runs administrative commands on a SQL Server instance through the connection string given at
 * construction: listing and killing sessions on a database, counting them, switching a database
 * offline or online, checking that it exists, detaching it, and listing databases from
 * sysdatabases. Each command method opens its own SqlConnection, runs a parameterized command and
 * closes the connection in finally, so no connection is held between calls. The listing methods
 * pass SQL to DatabaseLookup.DLookupDataTableWithCommand, and the Collection overloads turn that
 * table's Name column into a list of strings.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Runtime;
using System.Collections.Generic;
using Valrovio.Framework.Helper;

namespace Valrovio.Framework.Database
{	
	public class DBMaintenance
	{
		
		/// <summary>
		/// Picks the server and login for every call; the database acted on is passed to each
		/// method instead.
		/// </summary>
		private string m_strConnection;

		public DBMaintenance(string strConnection)
		{
			m_strConnection = strConnection;
		}

		/// <summary>
		/// Works in two passes: it reads every session id on the named database into a list, closes
		/// the reader, then sends one KILL per id over the same connection.
		/// </summary>
		public void KillProcesses(string strDatabasename)
		{
			System.Data.SqlClient.SqlConnection objConnection = new System.Data.SqlClient.SqlConnection();
			System.Data.SqlClient.SqlCommand objCommand = new System.Data.SqlClient.SqlCommand();
			System.Data.SqlClient.SqlCommand objExecCommand = new System.Data.SqlClient.SqlCommand();
			ArrayList objArrayList = new ArrayList();

			try
			{
				objConnection.ConnectionString = m_strConnection;
				objConnection.Open();
			}
			catch ( Exception objException)
			{
				throw objException;
			}

			try
			{
				objExecCommand.Connection = objConnection;
				
				objExecCommand.CommandText = "select spid from sysprocesses where db_name(dbid) = @dbname and spid <> @@SPID";
				// A null name is sent as an empty string, which db_name never returns, so no
				// sessions are found.
				objExecCommand.Parameters.AddWithValue("@dbname", strDatabasename ?? string.Empty);
				SqlDataReader objSQLDataReader = objExecCommand.ExecuteReader();	

				while (objSQLDataReader.Read())
				{
					objArrayList.Add(objSQLDataReader["spid"]);
				}

				// The reader must be closed before the kill loop, since by default a connection
				// cannot run a second command while a reader is open on it.
				objSQLDataReader.Close();

				//spid column contains the process id that we will have to kill later
				for (int x = 0; x < objArrayList.Count; x++)
				{
					objCommand.Connection = objConnection;
					objCommand.CommandType = CommandType.Text;

					// KILL takes no parameter, so the id read from the numeric spid column is
					// appended as text, giving for example "Kill 53".
					objCommand.CommandText = "Kill " + objArrayList[x].ToString();

					// The connection used for this loop is itself a session. Its own spid is left
					// out of the list by the query, so this connection is never killed.
					objCommand.ExecuteNonQuery();
				}
			}
			catch (Exception objException)
			{	
				throw objException;
			}
			finally
			{
				objConnection.Close();
			}
		}

		public int GetConnectedProcessCount(string strDatabasename)
		{
			System.Data.SqlClient.SqlConnection objConnection = new System.Data.SqlClient.SqlConnection();
			System.Data.SqlClient.SqlCommand objCommand = new System.Data.SqlClient.SqlCommand();
			ArrayList objArrayList = new ArrayList();

			try
			{
				objConnection.ConnectionString = m_strConnection;
				objConnection.Open();
			}
			catch ( Exception objException)
			{
				throw objException;
			}

			try
			{
				objCommand.Connection = objConnection;
				
				objCommand.CommandText = "select count(spid) as cntConnectedProcesses from sysprocesses where db_name(dbid) = @dbname";
				objCommand.Parameters.AddWithValue("@dbname", strDatabasename ?? string.Empty);
				
				SqlDataReader objSQLDataReader = objCommand.ExecuteReader();	
				
				if (objSQLDataReader.Read() )
				{	
					// count always returns exactly one row, so this is the normal exit, and
					// finally still closes the connection; the final return 0 is reached only if
					// no row comes back.
					return (System.Int32)objSQLDataReader["cntConnectedProcesses"];
				}
				
				objSQLDataReader.Close();
			}
			catch (Exception objException)
			{	
				throw objException;
			}
			finally
			{
				objConnection.Close();
			}

			return 0;
		}
		
		public void TakeOffline(string strDatabasename)
		{
			System.Data.SqlClient.SqlConnection objConnection = new System.Data.SqlClient.SqlConnection();
			System.Data.SqlClient.SqlCommand objCommand = new System.Data.SqlClient.SqlCommand();
			
			try
			{
				objConnection.ConnectionString = m_strConnection;
				objConnection.Open();
			}
			catch ( Exception objException)
			{
				throw objException;
			}

			try
			{
				objCommand.Connection = objConnection;
				// The procedure name is the first statement of the batch, so SQL Server runs it
				// without EXEC, with the database name bound as a parameter.
				objCommand.CommandText = "sp_dboption @dbname, 'offline', 'TRUE'";
				objCommand.Parameters.AddWithValue("@dbname", strDatabasename ?? string.Empty);
				objCommand.ExecuteNonQuery();
				
			} 
			catch (Exception objException)
			{
				throw objException;
			}
			finally
			{
				objConnection.Close();
				// This method also disposes the connection after closing it.
				objConnection.Dispose();
			}
		}

		/// <summary>
		/// Sets the status of a database to Online
		/// </summary>
		public void PutOnline(string strDatabasename)
		{
			System.Data.SqlClient.SqlConnection objConnection = new System.Data.SqlClient.SqlConnection();
			System.Data.SqlClient.SqlCommand objCommand = new System.Data.SqlClient.SqlCommand();

			try
			{
				objConnection.ConnectionString = m_strConnection;
				objConnection.Open();
			}
			catch ( Exception objException)
			{
				throw objException;
			}

			try
			{
				objCommand.Connection = objConnection;
				// Same call as TakeOffline, with 'FALSE' to bring the database back online.
				objCommand.CommandText = "sp_dboption @dbname, 'offline', 'FALSE'";
				objCommand.Parameters.AddWithValue("@dbname", strDatabasename ?? string.Empty);
				objCommand.ExecuteNonQuery();
			} 
			catch (Exception objException)
			{
				throw objException;
			}
			finally
			{
				objConnection.Close();
			}
		}

		/// <summary>
		/// Checks if a database exists
		/// </summary>
		public bool DatabaseExists(string strDatabasename)
		{
			
			System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection();
		
			try
			{
				conn.ConnectionString = m_strConnection;
				conn.Open();
			}
			catch (Exception)
			{
				// Any open failure is replaced by a generic exception that carries no inner
				// exception.
				throw new System.Exception("Failed to open connection to server. (Database Exists)");
			}


			try
			{			
				System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand("Select name from sysdatabases where name =  @dbname", conn);
				command.Parameters.AddWithValue("@dbname", strDatabasename ?? string.Empty);
				System.Data.SqlClient.SqlDataReader reader = command.ExecuteReader();	
				// A matching row means the name exists; the return inside try still closes the
				// connection through finally.
				if (reader.Read())
				{
		
					return true; 
				}
			} 
			catch (Exception)
			{
				throw new System.Exception("Failed to access server. (Database Exists)");
			}
			finally
			{	
				conn.Close();
			}
			
			return false;
		}


		/// <summary>
		/// Detaches a database from the server. 
		/// </summary>
		public void DetachDatabase(string strDatabasename)
		{

			System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection();
			System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand();

			conn.ConnectionString = m_strConnection;
			// The connection is opened outside any try, so open failures reach the caller
			// unchanged, as do command errors, since there is no catch.
			conn.Open();

			try
			{
				command.Connection = conn;
				// The first @dbname is the procedure's own parameter name and the second is the
				// bound SqlCommand parameter.
				command.CommandText = "exec sp_detach_db @dbname= @dbname";
				command.Parameters.AddWithValue("@dbname", strDatabasename ?? string.Empty);
				command.ExecuteNonQuery();
			} 
			finally
			{
				conn.Close();
				conn.Dispose();
			}
		}

        /// <summary>
        /// Find all system databases
        /// </summary>
        public DataTable SystemDatabases()
        {
            // Returns every row of sysdatabases, user databases included; UserDatabases is the
            // variant that leaves out the built-in ones.
            return DatabaseLookup.DLookupDataTableWithCommand("select * from master.dbo.sysdatabases", m_strConnection);
        }

        /// <summary>
        /// Find all system databases
        /// </summary>
        public DataTable SystemDatabases(string Filter)
        {
            // Filter is a LIKE pattern written into the SQL text with single quotes doubled, so
            // O'B% becomes 'O''B%'; % and _ stay wildcards, and a null filter becomes '', which
            // matches no name.
            return DatabaseLookup.DLookupDataTableWithCommand("select * from master.dbo.sysdatabases where Name like '" + (Filter ?? string.Empty).Replace("'", "''") + "'", m_strConnection);
        }


        /// <summary>
        /// Find all system databases
        /// </summary>
        public List<string> SystemDatabasesCollection()
        {
            List<string> list = new List<string>();

            DataTable table = SystemDatabases();
            
            foreach (DataRow row in table.Rows)
            {
                // Each row's Name value is cast straight to string.
                list.Add((string)row["Name"]);
            }

            return list;
        }

        /// <summary>
        /// Find all system databases
        /// </summary>
        public List<string> SystemDatabasesCollection(string Filter)
        {
            List<string> list = new List<string>();

            DataTable table = SystemDatabases(Filter);
            
            foreach (DataRow row in table.Rows)
            {
                list.Add((string)row["Name"]);
            }

            return list;
        }



        /// <summary>
        /// Find all user databases
        /// </summary>
        public DataTable UserDatabases()
        {
            // Leaves out master, model, msdb and tempdb by exact name.
            return DatabaseLookup.DLookupDataTableWithCommand("select * from master.dbo.sysdatabases where Name not in ('master', 'model', 'msdb', 'tempdb')", m_strConnection);
        }

        /// <summary>
        /// Find all user databases, allow filtering
        /// </summary>
        public DataTable UserDatabases(string Filter)
        {
            // Same exclusion as the unfiltered overload, combined with the quote-doubled LIKE
            // pattern.
            return DatabaseLookup.DLookupDataTableWithCommand("select * from master.dbo.sysdatabases where Name not in ('master', 'model', 'msdb', 'tempdb') and Name like '" + (Filter ?? string.Empty).Replace("'", "''") + "'", m_strConnection);
        }

        /// <summary>
        /// Find all user databases
        /// </summary>
        public List<string> UserDatabasesCollection()
        {
            List<string> list = new List<string>();

            DataTable table = UserDatabases();
            
            foreach (DataRow row in table.Rows)
            {
                list.Add((string)row["Name"]);
            }

            return list;
        }

        /// <summary>
        /// Find all user databases With Filter
        /// </summary>
        public List<string> UserDatabasesCollection(string Filter)
        {
            List<string> list = new List<string>();

            DataTable table = UserDatabases(Filter);
            
            foreach (DataRow row in table.Rows)
            {
                list.Add((string)row["Name"]);
            }

            return list;
        }


        
	}
}
