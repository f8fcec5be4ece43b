// Stand-in for SQL Server: the program. Listens for TDS on 127.0.0.1, answers SQL Browser lookups on UDP 1434
// for the instance ScheduFlow12, keeps one SQLite file per database in its data folder.
// Start: dotnet run --project stubs/SqlServer -- --port 1433 --data <folder> [--init <db> <script file>]... [--parent <pid>]
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;

namespace SqlServerStandIn
{
    class Server
    {
        public const string InstanceName = "ScheduFlow12";
        public X509Certificate2 Certificate;
        public Engine Engine;
        public string ServerName = Environment.MachineName + "\\" + InstanceName;
        readonly Dictionary<int, Session> _sessions = new Dictionary<int, Session>();
        readonly object _lock = new object();
        int _port;

        static int Main(string[] args)
        {
            int port = 1433, browserPort = 1434;
            string data = null;
            var inits = new List<(string db, string file)>();
            for (int i = 0; i < args.Length; i++)
            {
                switch (args[i])
                {
                    case "--port": port = int.Parse(args[++i]); break;
                    case "--browser-port": browserPort = int.Parse(args[++i]); break;
                    case "--data": data = args[++i]; break;
                    case "--init": inits.Add((args[i + 1], args[i + 2])); i += 2; break;
                    case "--parent": WatchParent(int.Parse(args[++i])); break;
                    default: Console.Error.WriteLine("unknown argument " + args[i]); return 2;
                }
            }
            if (data == null) { Console.Error.WriteLine("usage: SqlServer --port N --data <folder> [--init <db> <script>]"); return 2; }
            var server = new Server { Engine = new Engine(Path.GetFullPath(data)) };
            server.Engine.Server = server;
            foreach (var (db, file) in inits)
            {
                if (server.Engine.FindDatabase(db) != null) continue;
                string error = server.Engine.RunScript(db, File.ReadAllText(file));
                if (error != null) { Console.Error.WriteLine($"--init {db} {file}: {error}"); return 1; }
                Console.WriteLine($"created database {db} from {file}");
            }
            server.Certificate = MakeCertificate();
            // Only the loopback address is bound, so no other machine can connect, unlike a SQL
            // Server instance with TCP enabled, which listens on all addresses by default.
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            server._port = ((IPEndPoint)listener.LocalEndpoint).Port;
            new Thread(() => server.Browser(browserPort)) { IsBackground = true }.Start();
            Console.WriteLine($"SQL Server stand-in listening on 127.0.0.1:{server._port}, instance {InstanceName}, data {server.Engine.DataDir}");
            int nextSpid = 51;
            while (true)
            {
                var client = listener.AcceptTcpClient();
                client.NoDelay = true;
                Session s;
                lock (server._lock)
                {
                    while (server._sessions.ContainsKey(nextSpid)) nextSpid = nextSpid >= 32000 ? 51 : nextSpid + 1;
                    s = new Session(server, client, nextSpid);
                    nextSpid = nextSpid >= 32000 ? 51 : nextSpid + 1;
                }
                new Thread(s.Run) { IsBackground = true }.Start();
            }
        }

        /// <summary>--parent: the stand-in ends with the process that started it (a test run that dies leaves none behind).</summary>
        static void WatchParent(int pid)
        {
            new Thread(() =>
            {
                try { System.Diagnostics.Process.GetProcessById(pid).WaitForExit(); } catch (ArgumentException) { }
                Environment.Exit(0);
            }) { IsBackground = true }.Start();
        }

        static X509Certificate2 MakeCertificate()
        {
            using var rsa = RSA.Create(2048);
            var req = new CertificateRequest("CN=" + Environment.MachineName, rsa, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
            req.CertificateExtensions.Add(new X509EnhancedKeyUsageExtension(new OidCollection { new Oid("1.3.6.1.5.5.7.3.1") }, false));
            using var cert = req.CreateSelfSigned(DateTimeOffset.Now.AddDays(-1), DateTimeOffset.Now.AddYears(1));
            return X509CertificateLoader.LoadPkcs12(cert.Export(X509ContentType.Pfx), null);
        }

        /// <summary>SQL Server Browser: CLNT_UCAST_INST names an instance; CLNT_BCAST_EX/CLNT_UCAST_EX ask for all.</summary>
        void Browser(int browserPort)
        {
            UdpClient udp;
            try { udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, browserPort)); }
            catch (SocketException e) { Console.Error.WriteLine($"SQL Browser not started (UDP {browserPort}): {e.Message}"); return; }
            while (true)
            {
                var from = new IPEndPoint(IPAddress.Any, 0);
                byte[] req;
                try { req = udp.Receive(ref from); } catch (SocketException) { continue; }
                if (req.Length == 0) continue;
                if (req[0] == 0x04)
                {
                    string asked = Encoding.ASCII.GetString(req, 1, req.Length - 1).TrimEnd('\0');
                    if (!asked.Equals(InstanceName, StringComparison.OrdinalIgnoreCase)) continue;
                }
                else if (req[0] != 0x02 && req[0] != 0x03) continue;
                // The reply always gives the same fixed Version and only a tcp entry with the
                // bound port, whereas a real Browser reply reflects the installed version and can
                // also list named pipes.
                string text = $"ServerName;{Environment.MachineName};InstanceName;{InstanceName};IsClustered;No;Version;12.0.2000.8;tcp;{_port};;";
                var body = Encoding.ASCII.GetBytes(text);
                var resp = new byte[body.Length + 3];
                resp[0] = 0x05; resp[1] = (byte)body.Length; resp[2] = (byte)(body.Length >> 8);
                Buffer.BlockCopy(body, 0, resp, 3, body.Length);
                try { udp.Send(resp, resp.Length, from); } catch (SocketException) { }
            }
        }

        public void Register(Session s) { lock (_lock) _sessions[s.Spid] = s; }

        public void Unregister(Session s)
        {
            lock (_lock) { _sessions.Remove(s.Spid); Monitor.PulseAll(_lock); }
        }

        public List<Session> Sessions() { lock (_lock) return _sessions.Values.ToList(); }

        public Session FindSession(int spid) { lock (_lock) return _sessions.TryGetValue(spid, out var s) ? s : null; }

        /// <summary>Waits until the session has gone (after KILL), at most a few seconds.</summary>
        public void WaitGone(int spid)
        {
            var until = DateTime.UtcNow.AddSeconds(5);
            lock (_lock)
                while (_sessions.ContainsKey(spid) && DateTime.UtcNow < until) Monitor.Wait(_lock, 100);
        }
    }
}
