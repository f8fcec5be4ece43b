/*
 * Starts the vendor services process from stubs/VendorServices on a free loopback port with a new
 * temporary data folder. It exposes that process's base address and service URLs to the tests.
 * AddAccount and MarkPaid post to it directly, and Records reads back what it stored.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Valrovio.Tests.VendorServices
{
    /// <summary>
    /// The vendor services stand-in (stubs/VendorServices) on a free port of 127.0.0.1 with a fresh data
    /// folder; what it receives is read back from its records file.
    /// </summary>
    public sealed class VendorServicesFixture : IDisposable
    {
        public readonly string Site;
        readonly string m_data;
        readonly Process m_server;

        public VendorServicesFixture()
        {
            // The path is resolved relative to the test assembly's folder, five levels up, and
            // then into the stub's build output.
            string dll = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(VendorServicesFixture).Assembly.Location),
                "../../../../../stubs/VendorServices/bin/Debug/net10.0/VendorServices.dll"));
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Site = "http://127.0.0.1:" + port;
            m_data = Path.Combine(Path.GetTempPath(), "vendor-" + Guid.NewGuid().ToString("N"));
            m_server = Process.Start(new ProcessStartInfo("dotnet", "\"" + dll + "\" --port " + port + " --data \"" + m_data + "\"")
                { UseShellExecute = false, RedirectStandardOutput = true });
            // Standard output is read asynchronously, and the event is set on the first line that
            // contains "listening".
            ManualResetEvent listening = new ManualResetEvent(false);
            m_server.OutputDataReceived += (sender, e) => { if (e.Data != null && e.Data.Contains("listening")) listening.Set(); };
            m_server.BeginOutputReadLine();
            if (!listening.WaitOne(30000))
            {
                // A constructor that throws is never disposed by the test framework, so the
                // process is killed here before the exception.
                Dispose();
                throw new InvalidOperationException("the vendor services stand-in did not start");
            }
        }

        public string AccountsUrl { get { return Site + "/account/Accounts.asmx"; } }
        public string LoginUrl { get { return Site + "/ConnectWebService.asmx"; } }

        /// <summary>An account with this password, made as the registration wizard makes one.</summary>
        public void AddAccount(string name, string password)
        {
            using (WebClient web = new WebClient())
            {
                web.UploadValues(Site + "/registration/userregistration.aspx", new System.Collections.Specialized.NameValueCollection
                    { { "CustomerId", Guid.NewGuid().ToString() }, { "Email", name }, { "Password", password } });
            }
        }

        /// <summary>The stand-in's records file as text.</summary>
        public string Records()
        {
            string file = Path.Combine(m_data, "records.json");
            // An empty string when nothing has been recorded yet.
            return File.Exists(file) ? File.ReadAllText(file) : "";
        }

        /// <summary>The test's own call that marks an account paid.</summary>
        public void MarkPaid(string account)
        {
            using (WebClient web = new WebClient())
            {
                web.UploadValues(Site + "/admin/paid", new System.Collections.Specialized.NameValueCollection { { "account", account } });
            }
        }

        public void Dispose()
        {
            m_server.Kill();
            m_server.WaitForExit();
            // The folder may not exist if the server never wrote to it, for example when startup
            // failed.
            if (Directory.Exists(m_data)) Directory.Delete(m_data, true);
        }
    }
}
