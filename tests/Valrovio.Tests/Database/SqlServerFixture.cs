/*
 * Starts one local SQL Server process for the whole test collection and hands out connection
 * strings to it. The constructor finds a free loopback port and launches the server dll with that
 * port, a new temp data folder and this process's id. It then blocks until the server's first
 * output line reports that it is listening. Connection and NewDatabase build on
 * ConnectionStringHelper and DatabaseCommands. Dispose clears the pools before killing the server,
 * then deletes the data folder.
 */
using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Valrovio.Framework.Database;
using Xunit;

namespace Valrovio.Tests.Database
{
    /// <summary>
    /// One stand-in SQL Server (stubs/SqlServer) for the test run, on a free port of 127.0.0.1 with a fresh
    /// data folder. Connection strings come from the code's ConnectionStringHelper: instance ScheduFlow12,
    /// Encrypt=True.
    /// </summary>
    public class SqlServerFixture : IDisposable
    {
        public const string Instance = "ScheduFlow12";
        public readonly int Port;
        public readonly string DataFolder;
        readonly Process _server;

        public SqlServerFixture()
        {
            // Climbs five folder levels from the test assembly's location to reach the built
            // server dll, so the relative layout of the two projects must stay as it is.
            string dll = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(SqlServerFixture).Assembly.Location),
                "../../../../../stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll"));
            // Port 0 makes the system pick a free loopback port. The probe is stopped right away,
            // so the server can bind that port itself.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            DataFolder = Path.Combine(Path.GetTempPath(), "sqlstandin-" + Guid.NewGuid().ToString("N"));
            _server = Process.Start(new ProcessStartInfo("dotnet", $"\"{dll}\" --port {Port} --data \"{DataFolder}\" --parent {Process.GetCurrentProcess().Id}")
            {
                UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true
            });
            // The first stdout line is the readiness signal. A null line means the process ended
            // before writing it, and in that case its stderr goes into the exception message.
            string line = _server.StandardOutput.ReadLine();
            if (line == null || !line.Contains("listening")) throw new InvalidOperationException("the SQL Server stand-in did not start: " + _server.StandardError.ReadToEnd());
            // From here on stderr is read asynchronously and discarded, so a full pipe cannot
            // stall the server.
            _server.ErrorDataReceived += (s, e) => { };
            _server.BeginErrorReadLine();
        }

        public string Connection(string database) =>
            ConnectionStringHelper.SqlConnectionString("127.0.0.1", Port.ToString(), 15, Instance, database, "sa", "pw");

        /// <summary>A new database with the given script run in it (GO-separated, through DatabaseHelper).</summary>
        public string NewDatabase(string name, string script)
        {
            // The database is created from master first. The script then runs inside it through
            // DatabaseHelper, which splits the script at the GO lines.
            DatabaseCommands.RunCommand("CREATE DATABASE [" + name + "]", Connection("master"));
            using (var helper = new DatabaseHelper(Connection(name))) helper.ExecuteSql(script);
            return Connection(name);
        }

        public void Dispose()
        {
            SqlConnection.ClearAllPools();
            // InvalidOperationException covers a server that has already exited. An IOException
            // while deleting the folder is ignored, so disposal still completes.
            try { _server.Kill(); _server.WaitForExit(5000); } catch (InvalidOperationException) { }
            try { Directory.Delete(DataFolder, true); } catch (IOException) { }
        }
    }

    [CollectionDefinition("SqlServer")]
    public class SqlServerCollection : ICollectionFixture<SqlServerFixture> { }
}
