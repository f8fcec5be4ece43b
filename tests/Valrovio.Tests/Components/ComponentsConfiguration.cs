/*
 * Supplies the components under test with an IGlobalConfiguration backed by a new ScheduFlow
 * database on the shared SQL Server fixture. The constructor finds the solution folder, runs the
 * ScheduFlow.sql script into a database with a unique name, and keeps the returned connection
 * string and the fixture's port, which the tests read back.
 */
using System;
using System.Collections;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using Valrovio.Framework.Configuration;
using Valrovio.Framework.Database;
using Valrovio.Tests.Database;

namespace Valrovio.Tests.Components
{
    /// <summary>
    /// The configuration the components are given (in place of 004's Gl): a new ScheduFlow
    /// database, made by 004's script on the SQL Server stand-in.
    /// </summary>
    internal sealed class ComponentsConfiguration : IGlobalConfiguration
    {
        /// <summary>
        /// Backs both the indexer and Value. Tests also put byte arrays here, and the indexer
        /// returns null for those because it reads through "as string".
        /// </summary>
        private readonly Hashtable m_Value = new Hashtable();
        public int Port { get; private set; }

        public ComponentsConfiguration(SqlServerFixture sql)
        {
            // Climbs from the test binaries' folder to the first folder that holds Valrovio.sln.
            // If none holds it, GetDirectoryName ends at null and Path.Combine throws
            // ArgumentNullException.
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "Valrovio.sln"))) root = Path.GetDirectoryName(root);
            m_Value["APP.NAME"] = "ScheduFlow Test";
            m_Value["APP.TITLE"] = "ScheduFlow Test";
            // The "N" format gives 32 hex digits without dashes, so each instance gets its own
            // database and tests on the same server never share data.
            m_Value["DB.DATABASE"] = "ScheduFlow" + Guid.NewGuid().ToString("N");
            Port = sql.Port;
            ServerValue = "127.0.0.1";
            ConnectionStringValue = sql.NewDatabase(this["DB.DATABASE"], File.ReadAllText(Path.Combine(root, "004_Scheduler", "Database", "ScheduFlow.sql")));
        }

        /// <summary>
        /// Port 0 lets the operating system pick an unused loopback port. Stopping the probe
        /// releases the port, so nothing listens there afterwards.
        /// </summary>
        public static int FreePort()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        public string this[string key] { get { return m_Value[key] as string; } }
        public Hashtable Value { get { return m_Value; } }
        public string ConnectionStringValue { get; set; }
        public string ServerValue { get; set; }
        public string AccountName { get { return ""; } }
        public string Password { get { return ""; } }
        public HelpProvider HelpProvider { get; } = new HelpProvider();
        /// <summary>
        /// Passes "0" as the port to the two-argument overload.
        /// </summary>
        public string SqlConnection(string ServerName) { return SqlConnection(ServerName, "0"); }
        public string SqlConnection(string ServerName, string Port)
        {
            return ConnectionStringHelper.SqlConnectionString(ServerName, Port, 15, SqlServerFixture.Instance, this["DB.DATABASE"], "sa", "pw");
        }
    }
}
