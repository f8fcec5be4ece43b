/*
 * Checks a remote XML configuration for a newer version of the entry application, then downloads
 * and optionally launches the installer, reporting each outcome through static events rather than
 * return values. GetConfiguration runs synchronously on the caller's thread, fills the shared
 * static fields (versions, download and changelog addresses) and raises the success or failure
 * event. StartUpdate must follow a successful GetConfiguration, because the background download
 * reads the download address from those fields and throws if it is empty. All state is static, so
 * a second configuration fetch overwrites values that a running update may still read.
 */
using System;
using System.ComponentModel;
using System.Xml;
using System.Net;
using System.IO;
using System.Diagnostics;
using Valrovio.Framework.Processes;
using System.Reflection;

#region Using directives.
#region Using .NET directives.

using System.Windows.Forms;
#endregion
#endregion

#region CODE


namespace Valrovio.Framework.Installation
{
    /// <summary>
    /// Helper class that checks for new version of your application and runs the updater.
    /// </summary>
    public static class AutoUpdater
    {
        /// <summary>
        /// Raised at the end of GetConfiguration on the calling thread, whether or not an update
        /// exists; the args carry IsUpdateAvailable.
        /// </summary>
        public static event GetConfigurationSuccessfulEventHandler GetConfigurationSuccessfulEvent;

        /// <summary>
        /// Raised with a reason and the exception when the configuration cannot be downloaded or
        /// parsed; GetConfiguration then returns without raising the success event.
        /// </summary>
        public static event GetConfigurationFailedEventHandler GetConfigurationFailedEvent;

        /// <summary>
        /// Raised on the background worker thread when the download or the installer start throws,
        /// so handlers run on that thread, not the UI thread.
        /// </summary>
        public static event FailedUpdateEventHandler FailedUpdateEvent;

        /// <summary>
        /// Raised from the worker in order: InitiatingUpdate, StartingDownload, then
        /// DownloadedSuccessfully or FailedDownloading. When installing, StartingInstaller follows,
        /// then StartedInstaller or FailedStartingInstaller.
        /// </summary>
        public static event UpdateProgressEventHandler UpdateProgressEvent;

        public static event InstallerStartedEventHandler InstallerStartedEvent;

        public delegate void GetConfigurationSuccessfulEventHandler(GetConfigurationSuccessfulEventArgs args);

        public delegate void GetConfigurationFailedEventHandler(GetConfigurationFailedEventArgs args);

        public delegate void FailedUpdateEventHandler(FailedUpdateEventArgs args);

        public delegate void UpdateProgressEventHandler(UpdateProgressEventArgs args);

        public delegate void InstallerStartedEventHandler(InstallerStartedEventArgs args);

        /// <summary>
        /// Set by StartUpdate; only DownloadAndInstallUpdate makes the worker launch the installer
        /// after the download.
        /// </summary>
        internal static UpdateAction _updateaction;

        internal static string _changelogurl;

        internal static string _downloadurl;

        internal static string _apptitle;

        /// <summary>
        /// Parsed from the configuration's version element; stays null until a configuration naming
        /// a version has been read.
        /// </summary>
        internal static Version _latestversion;

        /// <summary>
        /// Version of the entry assembly, read during GetConfiguration.
        /// </summary>
        internal static Version _installedversion;

        internal static bool _iswinformsapplication = false;

        /// <summary>
        /// Last address passed to GetConfiguration.
        /// </summary>
        public static string _autoupdaterconfigurl;


        private static void FireGetConfigurationSuccessful(bool isUpdateAvailable)
        {
            if (GetConfigurationSuccessfulEvent != null)
            {
                GetConfigurationSuccessfulEvent(new GetConfigurationSuccessfulEventArgs());
            }
        }

        private static void FireGetConfigurationFailed(FailedGetConfigurationReason failedGetConfigurationReason, Exception exception)
        {
            if (GetConfigurationFailedEvent != null)
            {
                GetConfigurationFailedEvent(new GetConfigurationFailedEventArgs()
                {
                    FailedGetConfigurationReason = failedGetConfigurationReason,
                    Exception = exception
                });
            }
        }

        private static void FireUpdateProgress(UpdateProgress updateresult, string description)
        {
            if (UpdateProgressEvent != null)
            {
                UpdateProgressEvent(new UpdateProgressEventArgs()
                {
                    UpdateProgress = updateresult,
                    UpdateProgressDescription = description
                });
            }
        }

        private static void FireInstallerStarted(Process process)
        {
            if (InstallerStartedEvent != null)
            {
                InstallerStartedEvent(new InstallerStartedEventArgs()
                {
                    Process = process
                });
            }
        }

        /// <summary>
        /// Copies the current static version fields into the args, so they reflect the most recent
        /// GetConfiguration.
        /// </summary>
        private static void FireFailedUpdateEvent(FailedInstallReason failedInstallReason, Exception exception)
        {
            if (FailedUpdateEvent != null)
            {
                FailedUpdateEvent(new FailedUpdateEventArgs()
                {
                    FailedInstallReason = failedInstallReason,
                    Exception = exception,
                    InstalledVersion = _installedversion,
                    LatestVersion = _latestversion
                });
            }
        }

        /// <summary>
        /// Starts the update task.
        /// </summary>
        /// <param name="updateAction">Whether to just download and optionally install (hence the async).</param>
        public static void StartUpdate(UpdateAction updateAction)
        {
            // Records whether the calling thread runs a Windows Forms message loop, before the
            // work moves off that thread.
            _iswinformsapplication = Application.MessageLoop;
            _updateaction = updateAction;
            // BackgroundWorker runs DoWork on a thread-pool thread, so StartUpdate returns at once
            // and all progress and failure events arrive on that thread.
            var worker = new BackgroundWorker();
            worker.DoWork += BackgroundWorkerDoWork;
            worker.RunWorkerAsync();
        }

        /// <summary>
        /// Gets the configuration and raises an event stating whether an update is available.
        /// </summary>
        /// <param name="autoUpdaterConfigURL">The config URL.</param>
        public static void GetConfiguration(string autoUpdaterConfigURL)
        {
            _autoupdaterconfigurl = autoUpdaterConfigURL;
            WebResponse webResponse;
            GetConfigurationSuccessfulEventArgs args;
            try
            {
                // Title and version come from the entry assembly, not this library. The title
                // falls back to the assembly name when there is no AssemblyTitle attribute. Any
                // failure here, including a null entry assembly, is reported as
                // FailedToDownloadConfiguration.
                Assembly applicationAssembly = Assembly.GetEntryAssembly();
                AssemblyCompanyAttribute assemblyCompanyAttribute = (AssemblyCompanyAttribute)GetAttribute(applicationAssembly, typeof(AssemblyCompanyAttribute));
                AssemblyTitleAttribute assemblyTitleAttribute = (AssemblyTitleAttribute)GetAttribute(applicationAssembly, typeof(AssemblyTitleAttribute));
                _apptitle = assemblyTitleAttribute != null ? assemblyTitleAttribute.Title : applicationAssembly.GetName().Name;
                if (assemblyCompanyAttribute != null) { string _ = assemblyCompanyAttribute.Company; }
                _installedversion = applicationAssembly.GetName().Version;

                // The request and response calls block, so GetConfiguration holds the caller until
                // the server answers or the request fails.
                var request = WebRequest.Create(_autoupdaterconfigurl); //url to xml file containing application details
                request.CachePolicy = new System.Net.Cache.HttpRequestCachePolicy(System.Net.Cache.HttpRequestCacheLevel.NoCacheNoStore); // always download a fresh copy of the configuration file.
                webResponse = request.GetResponse();
            }
            catch (Exception exception)
            {
                FireGetConfigurationFailed(FailedGetConfigurationReason.FailedToDownloadConfiguration, exception);
                return;
            }

            try
            {
                Stream responseStream = webResponse.GetResponseStream();
                XmlDocument xmlDocument = new XmlDocument();
                // Clearing the resolver stops the loader from fetching external DTDs or entities
                // referenced by the downloaded XML.
                xmlDocument.XmlResolver = null;
                if (responseStream != null)
                {
                    xmlDocument.Load(responseStream);
                }
                else
                {
                    FireGetConfigurationFailed(FailedGetConfigurationReason.FailedToParseConfiguration, new Exception("Response stream is null"));
                    return;
                }

                // Evaluated against the document node, this path matches only a root element named
                // item; any other root leaves the version and address fields as they were.
                XmlNodeList nodeList = xmlDocument.SelectNodes("item");
                if (nodeList != null)
                {
                    foreach (XmlNode node in nodeList)
                    {
                        XmlNode versionNode = node.SelectSingleNode("version");

                        if (versionNode != null)
                        {
                            _latestversion = new Version(versionNode.InnerText);
                            if (_latestversion == null)
                            {
                                FireGetConfigurationFailed(FailedGetConfigurationReason.FailedToParseConfiguration, new Exception("CurrentVersion in configuration was not set."));
                                return;
                            }
                            XmlNode changelogNode = node.SelectSingleNode("changelog");
                            // Resolved against ResponseUri, the final address after any redirects,
                            // so relative entries point next to where the configuration was
                            // actually served.
                            _changelogurl = GetURL(webResponse.ResponseUri, changelogNode);

                            XmlNode downloadNode = node.SelectSingleNode("url");
                            _downloadurl = GetURL(webResponse.ResponseUri, downloadNode);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                FireGetConfigurationFailed(FailedGetConfigurationReason.FailedToParseConfiguration, exception);
                return;
            }


            // UpdateAction is always DownloadAndInstallUpdate here, whatever value StartUpdate
            // later receives.
            args = new GetConfigurationSuccessfulEventArgs() { DownloadURL = _downloadurl, ChangelogURL = _changelogurl, LatestVersion = _latestversion, InstalledVersion = _installedversion, IsUpdateAvailable = false, UpdateAction = UpdateAction.DownloadAndInstallUpdate };

            if (_latestversion > _installedversion)
            {
                args.IsUpdateAvailable = true;
            }
            else
            {
                args.IsUpdateAvailable = false;
            }

            if (GetConfigurationSuccessfulEvent != null)
            {
                GetConfigurationSuccessfulEvent(args);
            }
        }

        /// <summary>
        /// Performs the update in the background asynchronously so as not to hold up the
        /// current thread (presumably running the local application).
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.ComponentModel.DoWorkEventArgs"/> instance containing the event data.</param>
        private static void BackgroundWorkerDoWork(object sender, DoWorkEventArgs e)
        {
            FireUpdateProgress(UpdateProgress.InitiatingUpdate, "Initiating Update...");
            // Stays empty if the download throws, but the early return keeps it from reaching the
            // installer.
            string downloadedUpdateFilePath = "";
            try
            {
                FireUpdateProgress(UpdateProgress.StartingDownload, "Starting Download...");
                downloadedUpdateFilePath = DownloadUpdate();
                FireUpdateProgress(UpdateProgress.DownloadedSuccessfully, "Download Successful");
            }
            catch (Exception exception)
            {
                // Download failures are reported through both events and the method returns
                // without attempting to install.
                FireFailedUpdateEvent(FailedInstallReason.FailedToDownloadInstaller, exception);
                FireUpdateProgress(UpdateProgress.FailedDownloading, "Failed Downloading");
                return;
            }

            if (_updateaction == UpdateAction.DownloadAndInstallUpdate)
            {
                try
                {
                    FireUpdateProgress(UpdateProgress.StartingInstaller, "Starting Installer...");
                    // The process returned by the launcher goes to InstallerStarted handlers
                    // before the StartedInstaller progress step fires.
                    FireInstallerStarted(InstallUpdate(downloadedUpdateFilePath));
                }
                catch (Exception exception)
                {
                    FireFailedUpdateEvent(FailedInstallReason.FailedToStartInstaller, exception);
                    FireUpdateProgress(UpdateProgress.FailedStartingInstaller, "Failed To Start Installer");
                    return;
                }

                FireUpdateProgress(UpdateProgress.StartedInstaller, "Installer Started...");
            }
        }

        /// <summary>
        /// Downloads the update to a temporary folder.
        /// </summary>
        /// <returns>The path to the installer (as a string).</returns>
        private static string DownloadUpdate()
        {
            // Enforces the call order: calling StartUpdate before a configuration has supplied a
            // url element ends here, and the worker reports it as FailedToDownloadInstaller.
            if (string.IsNullOrEmpty(_downloadurl))
            {
                throw new ArgumentException("Download URL was not set. Make sure you call GetConfiguration() first. The Download URL is obtained from the remote configuration.");
            }
            string tempPath = System.IO.Path.GetTempPath(); // 1. Get a temporary folder
            WebClient webClient = new WebClient(); // 2. Create a new instance of a webclient that will be responsible for downloading the setup
            // GetTempPath returns a path ending in a separator, so plain concatenation gives a
            // valid file path. The installer always gets the same name, so each download replaces
            // the previous one.
            string tempLocationOfInstaller = tempPath + "setup.exe"; // 3. Get the full path of where to save the setup - setup.exe will be downloaded in this exact location
            webClient.DownloadFile(_downloadurl, tempLocationOfInstaller); // 4. Initiate the download!

            return (tempLocationOfInstaller); // 5. Return the path of the downloaded setup
        }

        private static Process InstallUpdate(string updateInstallerPath)
        {
            // Runs the downloaded installer through the framework launcher with an empty argument
            // string.
            return Launcher.StartProcess(updateInstallerPath, "", true);
        }

        /// <summary>
        /// Turns a node's text into an address: a missing node gives an empty string, absolute text
        /// is returned unchanged, and relative text is combined with the base. For example, with a
        /// configuration served from an app folder, the text files/setup.exe becomes
        /// app/files/setup.exe on the same host.
        /// </summary>
        private static string GetURL(Uri baseUri, XmlNode xmlNode)
        {
            string url = xmlNode != null ? xmlNode.InnerText : "";
            if (!string.IsNullOrEmpty(url) && Uri.IsWellFormedUriString(url, UriKind.Relative))
            {
                Uri uri = new Uri(baseUri, url);
                if (uri.IsAbsoluteUri)
                {
                    url = uri.AbsoluteUri;
                }
            }
            return url;
        }

        /// <summary>
        /// Returns the first matching attribute declared directly on the assembly, or null when
        /// there is none, which callers treat as absent.
        /// </summary>
        private static Attribute GetAttribute(Assembly assembly, Type attributeType)
        {
            object[] attributes = assembly.GetCustomAttributes(attributeType, false);
            if (attributes.Length == 0)
            {
                return null;
            }
            return (Attribute)attributes[0];
        }
    }
}
#endregion
