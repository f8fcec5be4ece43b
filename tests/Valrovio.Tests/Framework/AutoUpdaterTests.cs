/*
 * Tests AutoUpdater end to end against a local HTTP listener that serves an XML manifest and an
 * installer file as text. The updater reads the installed version from the entry assembly, so each
 * run happens in a new AppDomain that first executes a generated empty program of version 2.0. A
 * callback in that domain subscribes to the updater's static events, calls GetConfiguration and
 * optionally StartUpdate, and stores the event texts as domain data. RunInHostProgram reads those
 * texts back and unloads the domain, so no static subscription carries over into the next run.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Reflection.Emit;
using System.Text;
using System.Threading;
using Valrovio.Framework.Installation;
using Xunit;

namespace Valrovio.Tests.Framework
{
    public class AutoUpdaterTests
    {
        /// <summary>
        /// Serves fixed texts by path on 127.0.0.1; any other path is a 404.
        /// </summary>
        private sealed class Server : IDisposable
        {
            private readonly HttpListener _listener = new HttpListener();
            public readonly string Url;

            public Server(Dictionary<string, string> files)
            {
                // Port 0 picks a free loopback port. The probe is stopped so that HttpListener can
                // register a prefix on it.
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                Url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
                probe.Stop();
                _listener.Prefixes.Add(Url);
                _listener.Start();
                new Thread(() =>
                {
                    // Serves one request at a time on a background thread. Once Dispose closes the
                    // listener, GetContext throws, and the catch ends the thread.
                    while (_listener.IsListening)
                    {
                        HttpListenerContext context;
                        try { context = _listener.GetContext(); } catch (Exception) { return; }
                        string body;
                        // Keys are absolute paths such as /app/update.xml. Any other path gets
                        // status 404 with an empty body.
                        if (files.TryGetValue(context.Request.Url.AbsolutePath, out body))
                        {
                            byte[] bytes = Encoding.UTF8.GetBytes(body);
                            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                        }
                        else
                        {
                            context.Response.StatusCode = 404;
                        }
                        // Closing the response completes it in both branches, so the client's
                        // request can finish.
                        context.Response.Close();
                    }
                }) { IsBackground = true }.Start();
            }

            public void Dispose()
            {
                _listener.Close();
            }
        }

        /// <summary>
        /// Built once per test run and reused by every RunInHostProgram call. The file stays in its
        /// temp folder.
        /// </summary>
        private static readonly Lazy<string> HostProgram = new Lazy<string>(() =>
        {
            // An empty program, version 2.0, for the updater to read its installed version from.
            string dir = Path.Combine(Path.GetTempPath(), "valrovio-updatehost-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            var assembly = AppDomain.CurrentDomain.DefineDynamicAssembly(new AssemblyName("UpdateHost") { Version = new Version(2, 0, 0, 0) }, AssemblyBuilderAccess.Save, dir);
            var type = assembly.DefineDynamicModule("UpdateHost", "UpdateHost.exe").DefineType("Program", TypeAttributes.Public);
            var main = type.DefineMethod("Main", MethodAttributes.Public | MethodAttributes.Static, typeof(void), Type.EmptyTypes);
            // Main only returns, so running the program does nothing beyond what ExecuteAssembly
            // itself does to the domain.
            main.GetILGenerator().Emit(OpCodes.Ret);
            type.CreateType();
            assembly.SetEntryPoint(main);
            assembly.Save("UpdateHost.exe");
            return Path.Combine(dir, "UpdateHost.exe");
        });

        /// <summary>
        /// The updater reads the version of the program it runs in (the entry assembly), which a
        /// test runner's domain lacks: so it runs in a domain of its own that has run the host
        /// program, and hands back what its events said.
        /// </summary>
        private static List<string> RunInHostProgram(string manifestUrl, bool download)
        {
            // ApplicationBase is the test folder, so the new domain can load the test and
            // framework assemblies that the callback needs.
            AppDomain host = AppDomain.CreateDomain("UpdateHost", null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory });
            try
            {
                // The host program has to run before the callback, so the updater in this domain
                // treats it as the program it runs in.
                host.ExecuteAssembly(HostProgram.Value);
                host.SetData("url", manifestUrl);
                host.SetData("download", download);
                // DoCallBack runs the static CheckAndDownload inside the other domain. Inputs and
                // results cross the domain boundary only as SetData and GetData values.
                host.DoCallBack(CheckAndDownload);
                return new List<string>((string[])host.GetData("events"));
            }
            finally
            {
                // Because the unload sits in finally, it also runs when the callback throws, and
                // it discards the updater's static state and handlers.
                AppDomain.Unload(host);
            }
        }

        private static void CheckAndDownload()
        {
            // The update events may fire on other threads, so those handlers add to the list under
            // a lock on it.
            var events = new List<string>();
            var ended = new ManualResetEventSlim();
            AutoUpdater.GetConfigurationSuccessfulEvent += a => events.Add(string.Format("found {0} {1}->{2} {3} {4}", a.IsUpdateAvailable, a.InstalledVersion, a.LatestVersion, a.DownloadURL, a.ChangelogURL));
            AutoUpdater.GetConfigurationFailedEvent += a => events.Add("failed " + a.FailedGetConfigurationReason);
            AutoUpdater.FailedUpdateEvent += a => { lock (events) events.Add("failed " + a.FailedInstallReason); };
            AutoUpdater.UpdateProgressEvent += a =>
            {
                lock (events) events.Add(a.UpdateProgress.ToString());
                // The download is expected at setup.exe in the temp folder. Its text is logged so
                // the test can confirm that the served bytes arrived.
                if (a.UpdateProgress == UpdateProgress.DownloadedSuccessfully) lock (events) events.Add(File.ReadAllText(Path.Combine(Path.GetTempPath(), "setup.exe")));
                // Either final download state releases the wait below.
                if (a.UpdateProgress == UpdateProgress.DownloadedSuccessfully || a.UpdateProgress == UpdateProgress.FailedDownloading) ended.Set();
            };

            // No wait follows this call when download is false, so the test expects the found or
            // failed event to have been raised by the time it returns.
            AutoUpdater.GetConfiguration((string)AppDomain.CurrentDomain.GetData("url"));
            if ((bool)AppDomain.CurrentDomain.GetData("download"))
            {
                AutoUpdater.StartUpdate(UpdateAction.DownloadUpdate);
                // Waits at most 10 seconds for the download to end. The extra 300 ms lets events
                // raised just after the final one be recorded before the array is taken.
                ended.Wait(10000);
                Thread.Sleep(300);
            }
            lock (events) AppDomain.CurrentDomain.SetData("events", events.ToArray());
        }

        [Fact]
        public void AutoUpdater_FindsANewerVersionAndDownloadsIt()
        {
            using (var server = new Server(new Dictionary<string, string>
            {
                { "/app/update.xml", "<item><version>99.1.0.0</version><url>setup.exe</url><changelog>changes.html</changelog></item>" },
                { "/app/setup.exe", "installer bytes" },
            }))
            {
                // The manifest gives url and changelog as relative names. They are expected to be
                // resolved against the manifest's folder, app/.
                var events = RunInHostProgram(server.Url + "app/update.xml", true);

                Assert.Equal(new[]
                {
                    "found True 2.0.0.0->99.1.0.0 " + server.Url + "app/setup.exe " + server.Url + "app/changes.html",
                    "InitiatingUpdate", "StartingDownload", "DownloadedSuccessfully", "installer bytes"
                }, events);
                File.Delete(Path.Combine(Path.GetTempPath(), "setup.exe"));
            }
        }

        [Fact]
        public void AutoUpdater_ReportsEachFailure()
        {
            using (var server = new Server(new Dictionary<string, string>
            {
                { "/current.xml", "<item><version>1.5</version><url>missing.exe</url></item>" },
                { "/broken.xml", "<item><version>not a version</version></item>" },
            }))
            {
                // none.xml is not served, so it gets a 404 and the download fails. broken.xml is
                // served, but its version cannot be parsed.
                Assert.Equal(new[] { "failed FailedToDownloadConfiguration" }, RunInHostProgram(server.Url + "none.xml", false));
                Assert.Equal(new[] { "failed FailedToParseConfiguration" }, RunInHostProgram(server.Url + "broken.xml", false));
                Assert.Equal(new[]
                {
                    "found False 2.0.0.0->1.5 " + server.Url + "missing.exe ",
                    "InitiatingUpdate", "StartingDownload", "failed FailedToDownloadInstaller", "FailedDownloading"
                }, RunInHostProgram(server.Url + "current.xml", true));
            }
        }
    }
}
