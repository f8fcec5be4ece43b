/*
 * Runs SQL against one database through a single SqlConnection that the object owns and Dispose
 * releases. Every method that queries opens the connection only when it is closed, so the
 * connection normally stays open from call to call. RetrieveColumnAsString can close it on
 * request, and GetTableColumns always closes it. Scripts are split into batches at lines beginning
 * with GO and run one after another in three error modes: raw, wrapped with the failing batch's
 * text, or collected into a StringBuilder. Other methods create and drop users, add role members,
 * read one value, list a table's columns, check the registry for an instance and delete database
 * files.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using Microsoft.Win32;
using System.Text.RegularExpressions;
using System.Text;
using System.Collections.Generic;
using Valrovio.Framework.Model;

namespace Valrovio.Framework.Database
{
    public class DatabaseHelper : IDisposable
    {
        /// <summary>
        /// Only the constructors assign it, and they set just the connection string, so the server
        /// is not contacted until the first method calls ReopenConnectionIfClosed.
        /// </summary>
        private SqlConnection sqlConnDatabase;
        private bool disposed;

        public void Dispose()
        {
            Dispose(true);
            // Stops the finalizer from running once the connection has been released explicitly.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// disposing is true only from Dispose(); the finalizer passes false, so the managed
        /// SqlConnection is left to its own cleanup. The disposed flag makes a second call a no-op.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                { DisposeConnection(); }

                disposed = true;
            }
        }

        ~DatabaseHelper()
        {
            Dispose(false);
        }

        public DatabaseHelper(string DatabaseConnectionString)
        {
            sqlConnDatabase = new SqlConnection();
            sqlConnDatabase.ConnectionString = DatabaseConnectionString;
        }

        /// <summary>
        /// Timeout arrives as text and goes through Convert.ToInt32 before chaining to the int
        /// overload, so non-numeric text throws FormatException here and null becomes 0.
        /// </summary>
        public DatabaseHelper(string ServerName, string Port, string Timeout, string InstanceName, string Database, string User, string Password)
            : this(
                ServerName,
                Port,
                Convert.ToInt32(Timeout),
                InstanceName,
                Database,
                User,
                Password)
        {
        }

        /// <summary>
        /// Builds the connection string from the separate parts through
        /// ConnectionStringHelper.SqlConnectionString; the connection is not opened here.
        /// </summary>
        public DatabaseHelper(string ServerName, string Port, int Timeout, string InstanceName, string Database, string User, string Password)
        {
            sqlConnDatabase = new SqlConnection();
            sqlConnDatabase.ConnectionString = ConnectionStringHelper.SqlConnectionString(
                ServerName,
                Port,
                Timeout,
                InstanceName,
                Database,
                User,
                Password);
        }

        private void DisposeConnection()
        {
            if (sqlConnDatabase != null) { sqlConnDatabase.Dispose(); }
        }

        /// <summary>
        /// Only a Closed state triggers Open. An open connection is reused together with whatever
        /// session state earlier commands left on it, and other states are left as they are.
        /// </summary>
        private void ReopenConnectionIfClosed()
        {
            if (sqlConnDatabase.State == ConnectionState.Closed) { sqlConnDatabase.Open(); }
        }

        /// <summary>
        /// Wraps a name in square brackets and doubles any ] inside, so the name cannot end the
        /// identifier early: a]b becomes [a]]b], and null becomes [].
        /// </summary>
        private static string QuoteIdentifier(string name)
        {
            return "[" + (name ?? string.Empty).Replace("]", "]]") + "]";
        }

        #region Database Methods

        public void AddUser(string User, string Login)
        {
            // Opening happens before the try, so a connection failure surfaces as the raw
            // exception rather than the wrapped message below.
            ReopenConnectionIfClosed();
            try
            {
                SqlCommand sqlCmd = new SqlCommand();
                sqlCmd.Connection = sqlConnDatabase;

                sqlCmd.CommandType = CommandType.Text;
                // CREATE USER takes its names as identifiers, not parameters, so both are spliced
                // in through QuoteIdentifier. The user is created in the connection's current
                // database and mapped to the server login.
                sqlCmd.CommandText = "CREATE USER " + QuoteIdentifier(User) + " FOR LOGIN " + QuoteIdentifier(Login) +";";
                sqlCmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            { throw new Exception("Failed to access server. (Add User Not Logged)" + ex.Message + ex.StackTrace); }
        }

        public void DropUser(string User)
        {
            ReopenConnectionIfClosed();
            // Any failure, such as an unknown user, is rethrown as a plain Exception whose text
            // ends with the original message and stack trace, joined with no separator; no
            // InnerException is kept.
            try
            {
                SqlCommand sqlCmd = new SqlCommand();
                sqlCmd.Connection = sqlConnDatabase;

                sqlCmd.CommandType = CommandType.Text;
                sqlCmd.CommandText = "DROP USER " + QuoteIdentifier(User) + ";";
                sqlCmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            { throw new Exception("Failed to drop user." + ex.Message + ex.StackTrace); }
        }

        public void AddRoleMember(string strMemberName, string strRoleName)
        {
            ReopenConnectionIfClosed();
            try
            {
                SqlCommand sqlCmdAddRoleMember = new SqlCommand();
                sqlCmdAddRoleMember.Connection = sqlConnDatabase;

                // Calls sp_addrolemember as a stored procedure, so both names travel as parameters
                // instead of spliced text.
                sqlCmdAddRoleMember.CommandType = CommandType.StoredProcedure;
                sqlCmdAddRoleMember.CommandText = "sp_addrolemember";
                sqlCmdAddRoleMember.Parameters.Add("@membername", strMemberName);
                sqlCmdAddRoleMember.Parameters.Add("@rolename", strRoleName);
                sqlCmdAddRoleMember.ExecuteNonQuery();

            }
            catch (Exception ex)
            { throw new Exception("Failed to access server. (Add Role Member)" + ex.Message + ex.StackTrace); }
        }

        /// <summary>
        /// Reports whether the CurrentVersion registry value under the instance's key is non-empty.
        /// Registry.GetValue gives null for a missing key and the "" default for a missing value,
        /// and Convert.ToString turns null into "", so both cases return false. No database
        /// connection is used.
        /// </summary>
        public bool Sql2005InstanceInstalled(string InstanceName)
        {
            if (string.IsNullOrEmpty(Convert.ToString(
               Registry.GetValue(
               "HKEY_LOCAL_MACHINE\\SOFTWARE\\Microsoft\\Microsoft SQL Server\\" + InstanceName + "\\MSSQLServer\\CurrentVersion",
               "CurrentVersion",
               ""))))
            {
                return false;
            }

            return true;
        }

        public void ExecuteSqlWithoutExceptionHandling(string strSql)
        {
            ReopenConnectionIfClosed();

            // Multiline makes ^ match at the start of every line, so any line starting with GO, in
            // any case, is a separator. Only the two letters are removed: lines A, GO, B split
            // into A plus its newline and a newline plus B, and text after GO on the same line
            // stays in the next batch.
            Regex regex = new Regex("^GO",
                  RegexOptions.IgnoreCase | RegexOptions.Multiline);

            string[] lines = regex.Split(strSql);

            // One command object is reused for every batch. Batches run separately with no
            // transaction, so those before a failing one stay applied, and the exception from
            // ExecuteNonQuery propagates unchanged.
            SqlCommand sqlCmd = new SqlCommand();
            sqlCmd.Connection = sqlConnDatabase;

            foreach (string line in lines)
            {
                // Only zero-length pieces are skipped, such as the empty one before a script that
                // starts with GO; whitespace-only pieces are still sent.
                if (line.Length > 0)
                {
                    sqlCmd.CommandText = line;
                    sqlCmd.CommandType = CommandType.Text;

                    sqlCmd.ExecuteNonQuery();

                }
            }
        }
        /// <summary>
        /// Splits batches the same way as ExecuteSqlWithoutExceptionHandling but stops at the first
        /// failing batch. It rethrows with that batch's text and the server message; the original
        /// stack trace is not kept.
        /// </summary>
        public void ExecuteSql(string strSql)
        {
            ReopenConnectionIfClosed();

            Regex regex = new Regex("^GO",
                  RegexOptions.IgnoreCase | RegexOptions.Multiline);

            string[] lines = regex.Split(strSql);

            SqlCommand sqlCmd = new SqlCommand();
            sqlCmd.Connection = sqlConnDatabase;

            foreach (string line in lines)
            {
                if (line.Length > 0)
                {
                    sqlCmd.CommandText = line;
                    sqlCmd.CommandType = CommandType.Text;

                    try { sqlCmd.ExecuteNonQuery(); }
                    catch(Exception ex) { throw new Exception("Failed to execute internal. (ExecuteSql): " + line + " " + ex.Message); }	
                    
                }
            }
        }

        /// <summary>
        /// Attempt to execute sql, ignoring exceptions
        /// </summary>
        /// <param name="strSql">The SQL to execute</param>
        /// <param name="errors">The StringBuilder to append errors to</param>
        /// <returns>True if able to execute all lines, false if there were errors</returns>
        public bool ExecuteSql(string strSql, ref StringBuilder errors)
        {
            // The open is not guarded, so a failure to connect still throws instead of being
            // collected in errors.
            ReopenConnectionIfClosed();

            bool result = true;

            Regex regex = new Regex("^GO",
                  RegexOptions.IgnoreCase | RegexOptions.Multiline);

            string[] lines = regex.Split(strSql);

            SqlCommand sqlCmd = new SqlCommand();
            sqlCmd.Connection = sqlConnDatabase;

            foreach (string line in lines)
            {
                if (line.Length > 0)
                {
                    sqlCmd.CommandText = line;
                    sqlCmd.CommandType = CommandType.Text;

                    // A failure is recorded and the loop goes on. With three batches where the
                    // second fails, the first and third are applied, errors gains one line and
                    // false is returned. errors must not be null once any batch fails.
                    try { sqlCmd.ExecuteNonQuery(); }
                    catch (Exception ex) { errors.AppendLine(ex.Message); result = false; }
                }
            }
            return result;
        }

        /// <summary>
        /// Deletes Name.mdf and Name_log.ldf in the folder before the last backslash of
        /// DatabasePath: D:\Db\Shop.mdf with name Shop targets D:\Db\Shop.mdf and
        /// D:\Db\Shop_log.ldf. A path with no backslash makes Substring throw, while
        /// FileInfo.Delete does not throw for an absent file.
        /// </summary>
        public void DeleteDatabaseFiles(string DatabasePath, string DatabaseName)
        {
            //One of the files has the mdf extension and one would be ldf for the log file

            string databasepath = DatabasePath;
            string databasedirectorypath = databasepath.Substring(0, databasepath.LastIndexOf("\\"));

            string filename1 = databasedirectorypath + "\\" + DatabaseName + ".mdf";
            string filename2 = databasedirectorypath + "\\" + DatabaseName + "_log.ldf";

            FileInfo fi1 = new FileInfo(filename1);
            FileInfo fi2 = new FileInfo(filename2);

            fi1.Delete();
            fi2.Delete();
        }

        /// <summary>
        /// Runs strSql, reads only the first row and returns the named column through
        /// Convert.ToString, so DBNull gives "" and no rows gives null. Any error, including an
        /// unknown column name, becomes one generic exception without the server message.
        /// </summary>
        public string RetrieveColumnAsString(string strSql, string column, bool closeconnection)
        {
            ReopenConnectionIfClosed();

            SqlCommand SQLcmd = new SqlCommand();
            try
            {
                SQLcmd.Connection = sqlConnDatabase;
                SQLcmd.CommandText = string.Format(strSql);
                SqlDataReader drTemp;
                drTemp = SQLcmd.ExecuteReader();

                if (drTemp.Read())
                {
                    string value = Convert.ToString(drTemp[column]);
                    drTemp.Close();
                    return value;
                }
                else
                {
                    drTemp.Close();
                }

            }
            catch (Exception) { throw new Exception("Failed to access server or executing. (RetrieveColumnAsString)"); }
            finally
            {
                // With closeconnection true, the shared connection is closed in finally whether or
                // not an error occurred; the returned value has already been read, and the next
                // method reopens the connection.
                if (closeconnection == true && SQLcmd.Connection.State == ConnectionState.Open)
                { SQLcmd.Connection.Close(); }
            }

            return null;
        }

        #endregion

        /// <summary>
        /// Returns one DatabaseColumn per matching row of INFORMATION_SCHEMA.COLUMNS. The filter
        /// ignores schema, so tables with the same name in different schemas return their columns
        /// in one list, and an unknown name returns an empty list.
        /// </summary>
        public List<DatabaseColumn> GetTableColumns(string table)
        {
            List<DatabaseColumn> list = new List<DatabaseColumn>(10);

            SqlCommand cmd = new SqlCommand(s_column, sqlConnDatabase);
            cmd.Parameters.AddWithValue("@TableName", table);
            // Opens the connection only if it is closed, so one left open by an earlier call is reused.
            ReopenConnectionIfClosed();

            DatabaseColumn item;
            // CommandBehavior.CloseConnection closes the shared connection when the reader closes,
            // so this method always leaves it Closed.
            SqlDataReader dr = cmd.ExecuteReader(CommandBehavior.CloseConnection);
            while (dr.Read())
            {
                // Only the exact text NO makes a column non-nullable; any other value marks it
                // nullable.
                item = new DatabaseColumn
                {
                    Name = (string)dr["ColumnName"],
                    Type = (string)dr["ColumnType"],
                    IsNullable = (string)dr["IsNullable"] == "NO" ? false : true
                };
                list.Add(item);
            }
            dr.Close();
            return list;
        }

        private static string s_column = "SELECT COLUMN_NAME AS ColumnName, DATA_TYPE as ColumnType, IS_NULLABLE as IsNullable FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = @TableName ";
    }
}
