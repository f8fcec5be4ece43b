/*
 * Runs server-level administration against the master database through one owned SqlConnection,
 * opened on first use and kept open until Dispose. Methods manage logins and server roles through
 * system stored procedures, end sessions on a database, and create, attach, restore and drop
 * databases. Others look up a login by SID and list client addresses by port. Names that DDL
 * cannot take as parameters are escaped with QuoteIdentifier or QuoteLiteral, and SIDs arrive as
 * hex text for HexToBytes. Most failures are rethrown as a plain Exception with a short fixed
 * message, while a connection failure during open escapes unwrapped because the open runs before
 * each try.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using Microsoft.Win32;
using System.Collections;
using System.Collections.Generic;
using System.ServiceProcess;

namespace Valrovio.Framework.Database
{
    public class DatabaseHelperMaster : IDisposable
    {
        /// <summary>
        /// No method in this class closes it once opened; only Dispose releases it, so all queries
        /// from one instance share a session.
        /// </summary>
        private SqlConnection sqlConnMaster;
        private bool disposed;

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only the explicit Dispose path releases the connection; the finalizer passes false and
        /// just marks the object disposed.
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

        ~DatabaseHelperMaster()
        {
            Dispose(false);
        }

        public DatabaseHelperMaster(string MasterConnectionString)
        {
            sqlConnMaster = new SqlConnection();
            sqlConnMaster.ConnectionString = MasterConnectionString;
        }

        /// <summary>
        /// Timeout goes through Convert.ToInt32 before chaining, so non-numeric text throws
        /// FormatException and null gives 0.
        /// </summary>
        public DatabaseHelperMaster(string ServerName, string Port, string Timeout, string InstanceName, string User, string Password)
            : this(
                ServerName,
                Port,
                Convert.ToInt32(Timeout), 
                InstanceName,
                User,
                Password)
        {
        }

        /// <summary>
        /// The database part of the connection string is fixed to "master" whatever the caller
        /// needs; the connection is not opened here.
        /// </summary>
        public DatabaseHelperMaster(string ServerName,string Port, int Timeout, string InstanceName, string User, string Password)
        {
            sqlConnMaster = new SqlConnection();
            sqlConnMaster.ConnectionString = ConnectionStringHelper.SqlConnectionString(
                ServerName,
                Port,
                Timeout,
                InstanceName,
                "master",
                User,
                Password);
        }

        private void DisposeConnection()
        {
            if (sqlConnMaster != null) { sqlConnMaster.Dispose(); }
        }

        /// <summary>
        /// Only a Closed state triggers Open; an open connection is reused with whatever session
        /// state earlier commands left on it.
        /// </summary>
        private void ReopenMasterConnectionIfClosed()
        {
            if (sqlConnMaster.State == ConnectionState.Closed) { sqlConnMaster.Open(); }
        }

        private static string QuoteIdentifier(string name)
        {
            return "[" + (name ?? string.Empty).Replace("]", "]]") + "]";
        }

        /// <summary>
        /// Wraps text in single quotes and doubles any quote inside: O'Brien becomes 'O''Brien',
        /// and null becomes ''.
        /// </summary>
        private static string QuoteLiteral(string value)
        {
            return "'" + (value ?? string.Empty).Replace("'", "''") + "'";
        }

        /// <summary>
        /// Drops an optional 0x or 0X prefix, pads an odd length with a leading 0, then parses each
        /// pair as base 16. For example, 0xABC becomes 0ABC and then the bytes 0x0A and 0xBC.
        /// Non-hex characters throw FormatException, and null throws at StartsWith.
        /// </summary>
        private static byte[] HexToBytes(string value)
        {
            string hex = value.StartsWith("0x", StringComparison.OrdinalIgnoreCase) ? value.Substring(2) : value;
            if (hex.Length % 2 != 0) { hex = "0" + hex; }
            byte[] bytes = new byte[hex.Length / 2];
            for (int i = 0; i < bytes.Length; i++) { bytes[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16); }
            return bytes;
        }

        #region Database Methods

        /// <summary>
        /// Passes the login to sp_denylogin as a parameter; the server's error text is replaced by
        /// a fixed message.
        /// </summary>
        public void DenyLogin(string strLogin)
        {
            ReopenMasterConnectionIfClosed();
            try
            {
                SqlCommand sqlCmdDenyLogin = new SqlCommand();
                sqlCmdDenyLogin.Connection = sqlConnMaster;

                sqlCmdDenyLogin.CommandType = CommandType.StoredProcedure;
                sqlCmdDenyLogin.CommandText = "sp_denylogin";
                sqlCmdDenyLogin.Parameters.Add("@loginame", strLogin);                
                sqlCmdDenyLogin.ExecuteNonQuery();
            }
            catch (Exception) { throw new Exception("Failed to access server (Deny Login)."); }
        }

        /// <summary>
        /// Ends every session that sysprocesses lists with strDatabasename as its current database
        /// when the query runs.
        /// </summary>
        public void KillProcesses(string strDatabasename)
        {
            SqlCommand sqlCmdProcessKiller = new SqlCommand();
            SqlCommand sqlCmd = new SqlCommand();
            ArrayList spIDs = new ArrayList();
            ReopenMasterConnectionIfClosed();

            //Get spids for processes trying to access the database
            try
            {
                sqlCmd.Connection = sqlConnMaster;
                sqlCmd.CommandText = "select spid from sysprocesses where db_name(dbid) = @DatabaseName";
                sqlCmd.Parameters.AddWithValue("@DatabaseName", strDatabasename);

                SqlDataReader drSPIDs;
                drSPIDs = sqlCmd.ExecuteReader();

                while (drSPIDs.Read())
                {
                    spIDs.Add(drSPIDs["spid"]); 
                }

                // All spids are collected before any KILL runs, and the reader is closed here,
                // because the same connection cannot run another command while a reader is open on
                // it.
                drSPIDs.Close(); 

                //Kill Processes
                for (int i = 0; i < spIDs.Count; i++) 
                {
                    sqlCmdProcessKiller.Connection = sqlConnMaster;
                    sqlCmdProcessKiller.CommandType = CommandType.Text;
                    // The numeric spid read from the server is concatenated into the KILL text.
                    // The first failing KILL, for example for a session that ended in the
                    // meantime, stops the loop, and earlier kills stay done.
                    sqlCmdProcessKiller.CommandText = "Kill " + spIDs[i].ToString();
                    sqlCmdProcessKiller.ExecuteNonQuery();

                }
            }
            catch (Exception) { throw new Exception("Failed to access server. (Could not stop all processes/users.)"); }
        }

        /// <summary>
        /// Resolves a SID given as hex text to a login name with suser_sname, using the
        /// varbinary(85) parameter that HexToBytes fills.
        /// </summary>
        public string GetLoginBySID(string strSID)
        {
            SqlCommand sqlCmd = new SqlCommand();
            ReopenMasterConnectionIfClosed();
            string result;

            try
            {
                sqlCmd.Connection = sqlConnMaster;
                sqlCmd.CommandText = "select suser_sname(@SID) as login";
                sqlCmd.Parameters.Add("@SID", SqlDbType.VarBinary, 85).Value = HexToBytes(strSID);

                SqlDataReader drCurrent;
                drCurrent = sqlCmd.ExecuteReader();

                try
                {
                    if (drCurrent.Read())
                    {
                        // suser_sname returns NULL for an unknown SID, and casting DBNull to
                        // string throws, so an unknown SID lands in the outer catch. That catch
                        // also replaces the inner Failed to find login exception with its own
                        // message.
                        result = (string)drCurrent["login"];
                    }
                    else { throw new Exception("Failed to find login. (GetLoginBySID)"); }
                }
                finally { drCurrent.Close(); }
            }
            catch (Exception) { throw new Exception("Failed to access server or find login. (GetLoginBySID)"); }

            return result;
        }

        /// <summary>
        /// Lists each distinct client address among current connections whose local TCP port equals
        /// port; connections not made over TCP have no local port and never match.
        /// </summary>
        public List<string> GetConnectedIPAddressesUnique(string port)
        {
            var result = new List<string>();

            SqlCommand sqlCmd = new SqlCommand();
            ReopenMasterConnectionIfClosed();
            try
            {
                sqlCmd.Connection = sqlConnMaster;
                sqlCmd.CommandText = "SELECT distinct client_net_address FROM sys.dm_exec_connections where local_tcp_port = @Port";
                sqlCmd.Parameters.AddWithValue("@Port", port);

                SqlDataReader drCurrent;
                drCurrent = sqlCmd.ExecuteReader();

                while (drCurrent.Read())
                {
                    var con = (string)drCurrent["client_net_address"];
                    result.Add(con);
                }

                drCurrent.Close();
            }
            catch (Exception) { throw new Exception("Failed to access server or executing. (GetConnectedIPAddresses)"); }

            return result;
        }

        public void DropLogin(string strLogin)
        {
            ReopenMasterConnectionIfClosed();
            try
            {
                SqlCommand sqlCmd = new SqlCommand();
                sqlCmd.Connection = sqlConnMaster;
                sqlCmd.CommandType = CommandType.Text;
                // DROP LOGIN takes the name as an identifier, so it is bracket-quoted with ]
                // doubled. A null strLogin throws inside the try and surfaces as the fixed
                // message.
                sqlCmd.CommandText = String.Format("Drop Login [{0}]", strLogin.Replace("]", "]]"));
                sqlCmd.ExecuteNonQuery();
            }
            catch (Exception) { throw new Exception("Failed to drop login."); }
        }

        /// <summary>
        /// Passes the old password, new password and login name to sp_password, all as parameters.
        /// </summary>
        public void ChangePassword(string strLogin, string strOldPassword, string strNewPassword, string strAdminUser, string strAdminPass)
        {
            ReopenMasterConnectionIfClosed();

            try
            {

                SqlCommand sqlCmdChangePassword = new SqlCommand();
                sqlCmdChangePassword.Connection = sqlConnMaster;

                sqlCmdChangePassword.CommandType = CommandType.StoredProcedure;
                sqlCmdChangePassword.CommandText = "sp_password";
                sqlCmdChangePassword.Parameters.Add("@old", strOldPassword);
                sqlCmdChangePassword.Parameters.Add("@new", strNewPassword);
                sqlCmdChangePassword.Parameters.Add("@loginame", strLogin);

                sqlCmdChangePassword.ExecuteNonQuery();

                
            }
            catch (Exception)
            { throw new Exception("Failed to access server. (Change Password)"); }

        }

        /// <summary>
        /// RESTORE accepts variables for the database name and the disk path, so both go as
        /// parameters. WITH REPLACE overwrites an existing database with that name. The target must
        /// be free of other sessions, which KillProcesses can arrange first.
        /// </summary>
        public void Restore(string BackupFileName, string RestoredDatabaseName)
        {
            ReopenMasterConnectionIfClosed();

            try
            {
                SqlCommand sqlRestoreBackup = new SqlCommand();
                sqlRestoreBackup.Connection = sqlConnMaster;

                sqlRestoreBackup.CommandType = CommandType.Text;
                sqlRestoreBackup.CommandText = "RESTORE DATABASE @RestoredDatabaseName FROM DISK = @BackupFileName WITH REPLACE ";
                sqlRestoreBackup.Parameters.AddWithValue("@RestoredDatabaseName", RestoredDatabaseName);
                sqlRestoreBackup.Parameters.AddWithValue("@BackupFileName", BackupFileName);
                sqlRestoreBackup.ExecuteNonQuery();

            }
            catch (Exception)
            { throw new Exception("Failed to restore database. (" + RestoredDatabaseName + " from file " + BackupFileName +")"); }
        }

        /// <summary>
        /// Same as the two-argument Restore plus MEDIAPASSWORD, which must match the password the
        /// backup media was written with.
        /// </summary>
        public void Restore(string BackupFileName, string RestoredDatabaseName, string MediaPassword)
        {
            ReopenMasterConnectionIfClosed();

            try
            {
                SqlCommand sqlRestoreBackup = new SqlCommand();
                sqlRestoreBackup.Connection = sqlConnMaster;

                sqlRestoreBackup.CommandType = CommandType.Text;
                sqlRestoreBackup.CommandText = "RESTORE DATABASE @RestoredDatabaseName FROM DISK = @BackupFileName WITH REPLACE " + 
                    ", MEDIAPASSWORD = @MediaPassword";
                sqlRestoreBackup.Parameters.AddWithValue("@RestoredDatabaseName", RestoredDatabaseName);
                sqlRestoreBackup.Parameters.AddWithValue("@BackupFileName", BackupFileName);
                sqlRestoreBackup.Parameters.AddWithValue("@MediaPassword", MediaPassword);
                sqlRestoreBackup.ExecuteNonQuery();
                
            }
            catch (Exception)
            { throw new Exception("Failed to restore database. (" + RestoredDatabaseName + " from file " + BackupFileName + ")"); }
        }

        public void AddLogin(string strLogin, string strPassword, string strDatabase)
        {
            ReopenMasterConnectionIfClosed();

            try
            {

                SqlCommand sqlCmdAddLogin = new SqlCommand();
                sqlCmdAddLogin.Connection = sqlConnMaster;

                sqlCmdAddLogin.CommandType = CommandType.StoredProcedure;
                sqlCmdAddLogin.CommandText = "sp_addlogin";
                sqlCmdAddLogin.Parameters.Add("@loginame", strLogin); 
                sqlCmdAddLogin.Parameters.Add("@passwd", strPassword);
                if (strDatabase != null) { sqlCmdAddLogin.Parameters.Add("@defdb", strDatabase); }
                sqlCmdAddLogin.ExecuteNonQuery();

            }
            catch (Exception)
            { throw new Exception("Failed to access server. (Add Login)"); }

        }

        /// <summary>
        /// Passes the login name to sp_grantlogin as a parameter; server errors lose their text in
        /// the fixed message.
        /// </summary>
        public void GrantLogin(string strLogin)
        {
            ReopenMasterConnectionIfClosed();
            try
            {
                SqlCommand sqlCmdGrantLogin = new SqlCommand();
                sqlCmdGrantLogin.Connection = sqlConnMaster;

                sqlCmdGrantLogin.CommandType = CommandType.StoredProcedure;
                sqlCmdGrantLogin.CommandText = "sp_grantlogin";
                sqlCmdGrantLogin.Parameters.Add("@loginame", strLogin);
                sqlCmdGrantLogin.ExecuteNonQuery();

            }
            catch (Exception)
            { throw new Exception("Failed to access server. (Grant Login)"); }
        }

        /// <summary>
        /// Adds a login to a server role through sp_addsrvrolemember, with both names as
        /// parameters.
        /// </summary>
        public void AddServerRoleMember(string strLogin, string strRoleName)
        {
            ReopenMasterConnectionIfClosed();
            try
            {
                SqlCommand sqlCmdAddRoleMember = new SqlCommand();
                sqlCmdAddRoleMember.Connection = sqlConnMaster;

                sqlCmdAddRoleMember.CommandType = CommandType.StoredProcedure;
                sqlCmdAddRoleMember.CommandText = "sp_addsrvrolemember";
                sqlCmdAddRoleMember.Parameters.Add("@loginame", strLogin);
                sqlCmdAddRoleMember.Parameters.Add("@rolename", strRoleName);
                sqlCmdAddRoleMember.ExecuteNonQuery();

            }
            catch (Exception)
            { throw new Exception("Failed to access server. (Add Server Role Member)"); }
        }

        /// <summary>
        /// Returns true when sysdatabases has a row with that name. The reader is closed in finally
        /// even on the early return, leaving the shared connection free for the next command.
        /// </summary>
        public bool DatabaseExists(string strDatabasename)
        {
            ReopenMasterConnectionIfClosed();
            try
            {
                SqlCommand SQLcmd = new SqlCommand("Select name from sysdatabases where name =  @DatabaseName", sqlConnMaster);
                SQLcmd.Parameters.AddWithValue("@DatabaseName", strDatabasename);
                SqlDataReader drTemp;
                drTemp = SQLcmd.ExecuteReader();

                try
                {
                    if (drTemp.Read()) { return true; }
                }
                finally { drTemp.Close(); }

            }
            catch (Exception) { throw new Exception("Failed to access server. (Database Exists)"); }

            return false;
        }

        /// <summary>
        /// Same check as DatabaseHelper.Sql2005InstanceInstalled: false when the CurrentVersion
        /// value under the instance key is missing or empty.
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

        /// <summary>
        /// Builds the CREATE DATABASE text because file names and sizes cannot be parameters: names
        /// go through QuoteIdentifier, paths through QuoteLiteral, and sizes as whole MB. For path
        /// D:\Data, name Shop, 50 and 10, the data file is D:\Data\Shop.mdf at 50MB and the log
        /// [Shop_log] is D:\Data\Shop_log.ldf at 10MB, both growing 10%. The same batch then sets
        /// AUTO_CLOSE OFF.
        /// </summary>
        public void CreateDatabase(string strDatabasePath, string DatabaseName, int DatabaseSize, int LogSize)
        {
            ReopenMasterConnectionIfClosed();

            SqlCommand sqlCreateDB = new SqlCommand(" CREATE DATABASE " +
                QuoteIdentifier(DatabaseName) +
                " ON PRIMARY " +
                " (NAME = " + QuoteIdentifier(DatabaseName) + ", " +
                " FILENAME = " + QuoteLiteral(strDatabasePath + "\\" + DatabaseName + ".mdf") + ", " +
                " SIZE = " + DatabaseSize.ToString() + "MB," +
                " FILEGROWTH = 10%)" +
                " LOG ON " +
                " (NAME = " + QuoteIdentifier(DatabaseName + "_log") + ", " +
                " FILENAME = " + QuoteLiteral(strDatabasePath + "\\" + DatabaseName + "_log.ldf") + ", " +
                " SIZE = " + LogSize.ToString() + "MB," +
                " FILEGROWTH = 10%)" +
                " ALTER DATABASE " + QuoteIdentifier(DatabaseName) +
                " SET AUTO_CLOSE OFF", sqlConnMaster);
            // Errors here carry the server message and stack trace.
            try { sqlCreateDB.ExecuteNonQuery(); }
            catch (Exception ex) { throw new Exception(string.Format("Failed to create database. (Create Database). With Exception: {0} {1}",ex.Message, ex.StackTrace)); }
        }

        /// <summary>
        /// Attaches existing data and log files as databaseName through sp_attach_db, using the
        /// files as they are instead of restoring a backup.
        /// </summary>
        public void RestoreDatabaseFromMDFLDF(string databaseName, string MDF, string LDF)
        {
            ReopenMasterConnectionIfClosed();
            try
            {

                SqlCommand sqlRestoreBackup = new SqlCommand();
                sqlRestoreBackup.Connection = sqlConnMaster;

                sqlRestoreBackup.CommandType = CommandType.StoredProcedure;
                sqlRestoreBackup.CommandText = "sp_attach_db";
                sqlRestoreBackup.Parameters.Add("@dbname", databaseName);
                sqlRestoreBackup.Parameters.Add("@filename1", MDF);
                sqlRestoreBackup.Parameters.Add("@filename2", LDF);

                sqlRestoreBackup.ExecuteNonQuery();
            }
            catch (Exception)
            { throw new Exception("Failed to access server. (Attach DB)"); }
        }

        /// <summary>
        /// Same statement as the sized overload but with a fixed 5MB data file and 3MB log; the
        /// error message here omits the server text.
        /// </summary>
        public void CreateDatabase(string strDatabasePath, string DatabaseName)
        {
            ReopenMasterConnectionIfClosed();

            SqlCommand sqlCreateDB = new SqlCommand(" CREATE DATABASE " +
                QuoteIdentifier(DatabaseName) +
                " ON PRIMARY " +
                " (NAME = " + QuoteIdentifier(DatabaseName) + ", " +
                " FILENAME = " + QuoteLiteral(strDatabasePath + "\\" + DatabaseName + ".mdf") + ", " +
                " SIZE = 5MB," +
                " FILEGROWTH = 10%)" +
                " LOG ON " +
                " (NAME = " + QuoteIdentifier(DatabaseName + "_log") + ", " +
                " FILENAME = " + QuoteLiteral(strDatabasePath + "\\" + DatabaseName + "_log.ldf") + ", " +
                " SIZE = 3MB," +
                " FILEGROWTH = 10%)" +
                " ALTER DATABASE " + QuoteIdentifier(DatabaseName) +
                " SET AUTO_CLOSE OFF", sqlConnMaster);
            try { sqlCreateDB.ExecuteNonQuery(); }
            catch (Exception) { throw new Exception("Failed to create database. (Create Database)"); }
        }

        /// <summary>
        /// Looks up and drops the logins for two fixed SIDs in turn. If a lookup or drop fails, the
        /// exception stops the rest, and a first drop that already succeeded stays done.
        /// </summary>
        public void RemoveBuiltInLogins()
        {
            DropLogin(GetLoginBySID("0x01020000000000052000000020020000"));
            DropLogin(GetLoginBySID("0x01020000000000052000000021020000"));
        }

        /// <summary>
        /// The IF EXISTS test takes the name as a parameter while DROP needs it bracket-quoted in
        /// the text, so a missing database is not an error. True is returned on every path that
        /// does not throw.
        /// </summary>
        public bool DropDatabase(string DatabaseName)
        {
            ReopenMasterConnectionIfClosed();

            SqlCommand sqlDropDB = new SqlCommand("IF EXISTS (SELECT name FROM master.dbo.sysdatabases WHERE name = @DatabaseName) DROP DATABASE [" +
                (DatabaseName ?? string.Empty).Replace("]", "]]") + "]", sqlConnMaster);
            sqlDropDB.Parameters.AddWithValue("@DatabaseName", DatabaseName);
            try { sqlDropDB.ExecuteNonQuery(); }
            catch (Exception) { throw new Exception("Could not execute query. (Drop Database)"); }
            finally { sqlDropDB.Dispose(); }

            return true;
        }

        /// <summary>
        /// Deletes Name.mdf and Name_log.ldf in the folder before the last backslash of
        /// DatabasePath. D:\Data\ with a trailing backslash and D:\Data\Shop.mdf both point to
        /// D:\Data, while D:\Data without one points to D:. A path without any backslash makes
        /// Substring throw.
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
        /// Starts or resumes the named service on this machine and waits up to 80 seconds for
        /// Running. Stopped triggers Start and Paused triggers Continue; other states, such as a
        /// start in progress, are only waited on. An unknown name or a wait that times out becomes
        /// the fixed exception.
        /// </summary>
        public bool StartService(string strServiceName)
        {
            try
            {
                ServiceController mySc = new ServiceController(strServiceName, Environment.MachineName);

                if (mySc.Status != ServiceControllerStatus.Running)
                {
                    if (mySc.Status == ServiceControllerStatus.Stopped) { mySc.Start(); }
                    else if (mySc.Status == ServiceControllerStatus.Paused) { mySc.Continue(); }

                    mySc.WaitForStatus(ServiceControllerStatus.Running, new TimeSpan(0, 0, 0, 80, 0));

                    return true;
                }
            }
            catch (Exception) { throw new Exception("Failed to start service. (Start Service)"); }

            // Also reached when the service was already running, so the result is true on every
            // path that returns; failure shows only as an exception.
            return true;
        }

        /// <summary>
        /// Turns off password expiration and policy checks for the sa login, whose name is fixed in
        /// the statement text.
        /// </summary>
        public void RemovePasswordPolicyChecks()
        {
            ReopenMasterConnectionIfClosed();
            try
            {
                SqlCommand SQLcmd = new SqlCommand();
                SQLcmd.Connection = sqlConnMaster;

                SQLcmd.CommandType = CommandType.Text;
                SQLcmd.CommandText = string.Format("ALTER LOGIN sa WITH CHECK_EXPIRATION = OFF,CHECK_POLICY = OFF");
                SQLcmd.ExecuteNonQuery();
            }
            catch (Exception) { throw new Exception("Failed to RemovePasswordPolicyChecks."); }
        }

        #endregion
    }
}
