/*
 * Starts the stubs/SqlServer program as a child process on a free loopback port, has it build the
 * ScheduFlow database from the 004_Scheduler script in a new temp data folder, waits until that
 * port accepts connections and points Globals.Gl.ConnectionString at it; Dispose ends the process
 * and removes the folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;

namespace Valrovio.Tests.Scheduler
{
    /// <summary>
    /// The SQL Server stand-in (stubs/SqlServer) on a free port with a new ScheduFlow database made
    /// by 004's script; Globals.Gl is connected to it.
    /// </summary>
    public sealed class ScheduFlowDatabase : IDisposable
    {
        private readonly Process m_server;
        private readonly string m_data;

        public ScheduFlowDatabase()
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "Valrovio.sln"))) root = Path.GetDirectoryName(root);
            m_data = Path.Combine(Path.GetTempPath(), "sched-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(m_data);
            TcpListener probe = new TcpListener(System.Net.IPAddress.Loopback, 0);
            probe.Start();
            int port = ((System.Net.IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            m_server = Process.Start(new ProcessStartInfo("dotnet",
                "\"" + Path.Combine(root, "stubs", "SqlServer", "bin", "Debug", "net10.0", "SqlServer.dll") + "\" --port " + port + " --browser-port " + port + " --parent " + Process.GetCurrentProcess().Id + " --data \"" + m_data + "\" --init ScheduFlow \"" + Path.Combine(root, "004_Scheduler", "Database", "ScheduFlow.sql") + "\"")
                { UseShellExecute = false });
            // Tries to connect every 200 ms; the filter catches failures only while i < 600, so
            // the 601st failure (after about 120 s of sleeping) escapes the constructor.
            for (int i = 0; ; i++)
            {
                try { using (new TcpClient("127.0.0.1", port)) break; }
                catch (SocketException) when (i < 600) { Thread.Sleep(200); }
            }
            Globals.Gl.ConnectionString = Globals.Gl.SqlConnectionString("127.0.0.1", port.ToString(), 20, "", "ScheduFlow", "sa", "");
        }

        public void Dispose()
        {
            // WaitForExit follows Kill so the process is gone before its data folder is deleted.
            m_server.Kill();
            m_server.WaitForExit();
            Directory.Delete(m_data, true);
        }
    }
}
