using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Valrovio.Framework.Configuration;
using Valrovio.Framework.Database;

namespace Valrovio.Tests.Components
{
    /// <summary>
    /// The SQL Server stand-in on a free port with a new ScheduFlow database made by 004's script,
    /// and the configuration the components are given (in place of 004's Gl) pointing at it.
    /// </summary>
    public sealed class ScheduFlowServer : IDisposable, IGlobalConfiguration
    {
        private readonly Process m_server;
        private readonly string m_data;
        private readonly Hashtable m_Value = new Hashtable();
        public int Port { get; private set; }

        public ScheduFlowServer()
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "Valrovio.sln"))) root = Path.GetDirectoryName(root);
            m_data = Path.Combine(Path.GetTempPath(), "comp-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(m_data);
            Port = FreePort();
            m_server = Process.Start(new ProcessStartInfo("dotnet",
                "run --project \"" + Path.Combine(root, "stubs", "SqlServer") + "\" -- --port " + Port + " --data \"" + m_data + "\" --init ScheduFlow \"" + Path.Combine(root, "004_Scheduler", "Database", "ScheduFlow.sql") + "\"")
                { UseShellExecute = false });
            for (int i = 0; ; i++)
            {
                try { using (new TcpClient("127.0.0.1", Port)) break; }
                catch (SocketException) when (i < 600) { Thread.Sleep(200); }
            }
            m_Value["APP.NAME"] = "ScheduFlow Test";
            m_Value["APP.TITLE"] = "ScheduFlow Test";
            m_Value["DB.DATABASE"] = "ScheduFlow";
            ServerValue = "127.0.0.1";
            ConnectionStringValue = SqlConnection(ServerValue, Port.ToString());
        }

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
        public string SqlConnection(string ServerName) { return SqlConnection(ServerName, "0"); }
        public string SqlConnection(string ServerName, string Port)
        {
            return ConnectionStringHelper.SqlConnectionString(ServerName, Port, 5, "", "ScheduFlow", "sa", "", "DBMSSOCN", true, true);
        }

        public void Dispose()
        {
            m_server.Kill();
            m_server.WaitForExit();
            Directory.Delete(m_data, true);
        }
    }
}
