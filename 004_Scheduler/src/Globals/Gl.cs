/*
 * Holds one process-wide configuration. A static constructor fills a shared Hashtable with
 * application, database, registration, hosted-service and pricing settings, reading some from app
 * settings with built-in fallbacks, and creates the single instance that GetConfiguration returns.
 * Static and instance members are two views of the same static fields, so a value set through
 * either one is seen by every caller. String lookups go through the indexer, and typed ones go
 * through GetObject with a cast. The connection-string overloads fill any argument left out from
 * the table's DB entries and pass everything to ConnectionStringHelper.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using Valrovio.Framework.Configuration;
using Valrovio.Framework.Database;

namespace Globals {
  /// <summary>
  /// Implements IGlobalConfiguration. An instance created elsewhere still reads and writes the same
  /// static fields and the same table as the shared instance.
  /// </summary>
  public class Gl : IGlobalConfiguration
  {
    #region Private member declarations
    /// <summary>
    /// The one instance built in the static constructor. HelpProviderStatic, GetConfiguration, Get,
    /// GetObject and the connection-string builders all reach the settings through it.
    /// </summary>
    private static Globals.Gl me;
    private static string ms_strConnection = String.Empty;
    /// <summary>
    /// Port is kept as text, and its starting value matches the port that the one-argument
    /// SqlConnectionString passes on.
    /// </summary>
    private static string ms_strPort       = "0";
    private static string ms_strServer     = String.Empty;
    /// <summary>
    /// Static auto-property behind the instance AccountName property; ms_password backs Password
    /// the same way, so both values are shared by the whole process.
    /// </summary>
    private static string ms_accountName     { get; set; } 
    /// <summary>
    /// Reads and writes the HelpProvider of the shared instance, so it returns the provider created
    /// in the static constructor unless something replaces it.
    /// </summary>
    public static HelpProvider HelpProviderStatic
    {
        get { return me.HelpProvider; }
        set { me.HelpProvider = value; }
    }
    public HelpProvider HelpProvider { get; set; }
    public static int UserID { get; set; }
    private static string ms_password        { get; set; } 
    public static int GroupID { get; set; }
    public static bool IsAdminLoggedIn { get; set; }
    #endregion
    #region Loading the hashtable 
    /// <summary>
    /// Every setting lives here. As a static field initializer it runs before the static
    /// constructor body, so the table already exists when the constructor fills it.
    /// </summary>
    protected static Hashtable ms_h = new Hashtable();
    /// <summary>
    /// Runs once, on first use of Gl. An exception here, for example from a badly formed Base64
    /// key, surfaces as a TypeInitializationException and leaves Gl unusable for the rest of the
    /// process.
    /// </summary>
    static Gl() {
      me = new Globals.Gl();

      // Advertisement
      me.Value["ADVERTISER.REFERRER"]        = "vendor.example";

      // Valrovio application information
      me.Value["APP.TITLE"]                  = "ScheduFlow";
      me.Value["APP.NAME"]                   = "ScheduFlow 16";
      me.Value["APP.NAMENOVERSION"]          = "ScheduFlow";
      me.Value["APP.CONDENSEDTITLE"]         = "ScheduFlow16";
      me.Value["APP.DESCRIPTION"]            = "Networked scheduling software.";
      me.Value["APP.COMPANYCONDENSED"]       = "Valrovio";
      me.Value["APP.COMPANY"]                = "Valrovio, Inc.";
      // The upper year comes from the clock when the class is first used, so it is not a fixed
      // value.
      me.Value["APP.COPYRIGHT"]              = "Copyright 2004-" + DateTime.Today.Year.ToString();
      me.Value["APP.TRADEMARK"]              = "Valrovio ScheduFlow™ 16"; 
      me.Value["APP.VERSION"]                = "16.1";
      me.Value["APP.HELPFILE"]               = "ScheduFlow.chm";
      // Reads APP.CONDENSEDTITLE back from the table, so that key must be set above this line. The
      // result is a relative path and is not rooted in any folder.
      me.Value["APP.APPLICATIONDATAPATH"]    = @"Valrovio\" + me.Value["APP.CONDENSEDTITLE"];
      me.Value["APP.LOCALAPPLICATIONDATAPATH"] = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
      // APP.CONFIGURATION and REGISTRATION.KEY decode the same source into two separate byte
      // arrays, so changing the bytes of one array does not alter the other.
      me.Value["APP.CONFIGURATION"]          = Convert.FromBase64String(GlobalSet.GlobalSet.K);
      // Name of the first module of this assembly, which is the module's file name.
      me.Value["APP.EXECUTINGASSEMBLY"]      = System.Reflection.Assembly.GetExecutingAssembly().GetModules()[0].Name;
      me.Value["APP.PINTOTASKBAR"]           = true;

      // ClickOnce install information
      me.Value["CLICKONCE.PUBLISHER"]        = "Valrovio";
      me.Value["CLICKONCE.PRODUCTNAME"]      = "ScheduFlow";

      // Database information
      me.Value["DB.SERVERNAME"]              = Environment.MachineName;
      me.Value["DB.DATABASE"]                = "ScheduFlow";
      me.Value["DB.INSTANCENAME"]            = "ScheduFlow12";
      me.Value["DB.USER"]                    = "";
      me.Value["DB.PWD"]                     = "";
      // Stored as boxed ints. The connection-string builders unbox them with (int), so replacing
      // either with another type makes those calls throw.
      me.Value["DB.TIMEOUT"]                 = 20;
      me.Value["DB.TIMEOUTCHECKCONNECTION"]  = 5;
      me.Value["DB.NETWORKLIBRARY"]          = "DBMSSOCN";
      // Booleans that the seven-argument SqlConnectionString reads with (bool) casts.
      me.Value["DB.ENCRYPT"]                 = true;
      me.Value["DB.TRUSTSERVERCERTIFICATE"]  = true;

      // Error logging urls
      me.Value["LOGGER.WEBURI"] = System.Configuration.ConfigurationManager.AppSettings["LOGGER.WEBURI"] ?? "http://www.vendor.example/registration/errorlogger.aspx";
      me.Value["REPORT.INSTALLATIONREPORTINGURI"]       = "http://www.vendor.example/registration/installation.aspx";
      me.Value["REPORT.ERRORLOGGER"]                    = System.Configuration.ConfigurationManager.AppSettings["REPORT.ERRORLOGGER"] ?? "http://www.vendor.example/registration/errorlogger.aspx";
      me.Value["ERRORLOGGER.SMTPSERVER"]                = "smtp.vendor.example";
      me.Value["ERRORLOGGER.REPORTTOEMAIL"]             = "contact@vendor.example";
      me.Value["ERRORLOGGER.REPORTFROMEMAIL"]           = "contact@vendor.example";

      // Registration urls
      me.Value["REGISTRATION.BUY10URL"]                 = "http://www.vendor.example/buy_scheduflow10_desktop";
      me.Value["REGISTRATION.BUYURL"]                   = "http://www.vendor.example/buy_scheduflow12_desktop";
      me.Value["REGISTRATION.SUBSCRIBEURL"]             = "http://www.vendor.example/scheduflow_subscription";
      me.Value["REGISTRATION.TRIALSUBSCRIBTIONURL"]     = "http://www.vendor.example/scheduflow_trialsubscription";
      me.Value["REGISTRATION.FORUM"]                    = "http://www.vendor.example/scheduflow_knowledgebase";
      me.Value["REGISTRATION.REQUESTFEATURES"]          = "http://www.vendor.example/scheduflow_requestfeatures";
      me.Value["REGISTRATION.ONLINEURL"]                = "http://www.vendor.example/online_scheduling_software";
      me.Value["REGISTRATION.TRIALPERIODDAYS"]          = 30;
      me.Value["REGISTRATION.KEY"]                      = System.Convert.FromBase64String(GlobalSet.GlobalSet.K);
      me.Value["REGISTRATION.USERSKEY"]                 = System.Convert.FromBase64String(GlobalSet.GlobalSet.UK);
      me.Value["UPGRADE.CLIENTUPGRADEURL"] = "http://www.vendor.example/upgrade_";
      // Read by frmUserRegistrationWizard; without it the wizard uses the vendor's registration site.
      me.Value["REGISTRATION.SITE"] = System.Configuration.ConfigurationManager.AppSettings["REGISTRATION.SITE"];

      // GUI
      me.Value["GUI.RIBBONCONTROLICON"] = Scheduler.Properties.Resources.ScheduFlow24;
      me.Value["GUI.FORMICON"] = Scheduler.Properties.Resources.ScheduFlow;

      // Help  
      me.Value["HELP.GETTINGSTARTED"] = "http://www.vendor.example/scheduFlow_gettingstarted";
      me.Value["HELP.ACCOUNTSWEBSITESIGNIN"] = "https://accounts.vendor.example/Account/SignIn"; 

            // The help provider is created after the table is filled so that its HelpNamespace can
            // be read from APP.HELPFILE through the string indexer.
            me.HelpProvider = new HelpProvider();
            me.HelpProvider.HelpNamespace = me["APP.HELPFILE"];

            #region Hosted values

            me.Value["HOSTED.LOGINURL1"] = System.Configuration.ConfigurationManager.AppSettings["HOSTED.LOGINURL1"] ?? @"https://apps1.vendor.example/ConnectWebService.asmx";
            me.Value["HOSTED.LOGINURL2"] = System.Configuration.ConfigurationManager.AppSettings["HOSTED.LOGINURL2"] ?? @"https://apps1.vendor.example/ConnectWebService.asmx";
            me.Value["HOSTED.MOBILECAPABLE"]             = true;
            // This entry is an int, so read it with GetObject; Get would throw on the string cast.
            me.Value["HOSTED.LOGINURLTIMEOUT"]       = 7000;
            #endregion

            #region Pricing

            me.Value["PRICING.PLANURL"] = @"https://www.vendor.example/scheduflow_subscription";
            me.Value["PRICING.FREEPRODUCTID"] = "00000000-0000-0000-0000-000000000000";
            me.Value["PRICING.RESOURCEFORMLIMITMESSAGE"] = "You have reached the limit. If you wish to add more calendars, please upgrade to our paid plan. Would you like to go to our website to upgrade?";
            
            me.Value["PRICING.FREEPLANLICENSELIMITCAPTION"] = "Free (1 Computer, 1 Calendar)";
            me.Value["PRICING.PAIDPLANLICENSELIMITCAPTION"] = "Free 30 Day Trial";
            
            me.Value["PRICING.FREEFORMHEADER"] = "Free for 1 Calendar and 1 Computer";
            me.Value["PRICING.FREEMAINHEADER"] = "Create a Free Account Today!!";
            me.Value["PRICING.PAIDFORMHEADER"] = "30-Day Risk Free Trial. You will not be billed automatically.";
            me.Value["PRICING.PAIDMAINHEADER"] = "No automatic charges after your 30-day trial unless you sign up";

            me.Value["PRICING.FREELIMITEXCEEDEDMESSAGE"] = "You have exceeded the free trial limit.  Would you " +
                "like to upgrade your trial? \n\nYour plan will remain a free trial. You will not be billed or charged unless you decide to sign up after the free trial expires.";
            me.Value["PRICING.TRIALLIMITEXCEEDEDMESSAGE"] = "You have exceeded the trial limit.  Would you " +
                "like to upgrade your trial? \n\nYou will not be billed or charged unless you decide to sign up after the trial expires.";
            me.Value["PRICING.PAIDLIMITEXCEEDEDMESSAGE"] = "You have exceeded the limit would you like to upgrade the plan by creating a ticket.";

            me.Value["HOSTED.ACCOUNTURL"] = System.Configuration.ConfigurationManager.AppSettings["HOSTED.ACCOUNTURL"] ?? @"https://apps1.vendor.example/account/Accounts.asmx";
            #endregion
        }
    #endregion

    /// <summary>
    /// Returns the instance created by the static constructor, which is set before any caller can
    /// reach this method.
    /// </summary>
    public static Gl GetConfiguration() {
      return Gl.me;
    }

    #region Instance functions to retrieve database connection string
    /// <summary>
    /// ConnectionStringValue and ConnectionString are the instance and static views of one field.
    /// ServerValue/Server and PortValue/Port are paired the same way.
    /// </summary>
    public string ConnectionStringValue {
      get {
        return Gl.ms_strConnection;
      }
      set {
        Gl.ms_strConnection = value;
      }
    }
    public static string ConnectionString {
      get {
        return Gl.ms_strConnection;
      }
      set {
        Gl.ms_strConnection = value;
      }
    }

    public string AccountName
    {
        get
        {
            return Gl.ms_accountName;
        }
        set
        {
            Gl.ms_accountName = value;
        }
    }

    public string Password
    {
        get
        {
            return Gl.ms_password;
        }
        set
        {
            Gl.ms_password = value;
        }
    }
    public string ServerValue {
      get {
        return Gl.ms_strServer;
        
      }
      set {
        Gl.ms_strServer = value;
      }
    }
    public static string Server {
      get {
        return Gl.ms_strServer;
      }
      set {
        Gl.ms_strServer = value;
      }
    }
    public string PortValue {
      get {
        return Gl.ms_strPort;
      }
      set {
        Gl.ms_strPort = value;
      }
    }
    public static string Port {
      get {
        return Gl.ms_strPort;
      }
      set {
        Gl.ms_strPort = value;
      }
    }


    /// <summary>
    /// Exposes the shared table itself, not a copy. The setter swaps the table for every reader,
    /// including Get, GetObject and the connection-string builders, which then see null for any key
    /// the new table lacks.
    /// </summary>
    public Hashtable Value {
      get {
        return Gl.ms_h;
      }
      set {
        Gl.ms_h = value;
      }
    }

    /// <summary>
    /// Casts the stored object to string. A missing key gives null, and a non-string entry such as
    /// DB.TIMEOUT or REGISTRATION.KEY throws InvalidCastException.
    /// </summary>
    public string this[string key] {
      get {
        return (string) Gl.ms_h[key];
      }
    }
    #endregion

    #region Static functions to retrieve values
    /// <summary>
    /// Raw object lookup for non-string entries such as icons, byte arrays, ints and booleans; the
    /// caller does the cast.
    /// </summary>
    public static object GetObject(string key) {
      return Gl.me.Value[key];
    }

    /// <summary>
    /// String lookup through the shared instance's indexer, so the indexer's rules on null and
    /// casting apply.
    /// </summary>
    public static string Get(string key) {
      return Gl.me[key];
    }

    /// <summary>
    /// Protected string lookup for subclasses; it behaves the same as the indexer.
    /// </summary>
    protected string GetString(string key) {
      return this[key];
    }

    #endregion

    #region Instance functions to retrieve database connection string
    /// <summary>
    /// Instance overloads forward to the static SqlConnectionString, and some of them fill defaults
    /// before forwarding. None of them reads the stored Server, Port or ConnectionString values.
    /// </summary>
    public string SqlConnection(string ServerName) {
      return SqlConnectionString(ServerName);
    }
    public string SqlConnection(string ServerName, string Port) {
      return SqlConnectionString(ServerName, Port, (int) Gl.me.Value["DB.TIMEOUT"]);
    }
    public string SqlConnection(string ServerName, string Port, int Timeout) {
      return SqlConnectionString(ServerName, Port, Timeout, Gl.me["DB.INSTANCENAME"], Gl.me["DB.DATABASE"]);
    }
    public string SqlConnection(string ServerName, string Port, int Timeout, string Instance, string Database) {
      return SqlConnectionString(ServerName, Port, Timeout, Instance, Database);
    }
    public string SqlConnection(string ServerName, string Port, int Timeout, string Instance, string Database, string User, string Password) {
      return SqlConnectionString(ServerName, Port, Timeout, Instance, Database, User, Password);
    }
    public string SqlConnection(string ServerName, string Port, string Instance, string Database, string User, string Password) {
      return SqlConnectionString(ServerName, Port, Instance, Database, User, Password);
    }
    public string SqlConnection(string ServerName, string Port, int Timeout, string Instance, string Database, string User, string Password, bool TrustServerCertificate, bool Encrypt) {
      return SqlConnectionString(ServerName, Port, Timeout, Instance, Database, User, Password, TrustServerCertificate, Encrypt);
    }
    #endregion

    #region Static functions to retrieve database connection string
    /// <summary>
    /// Example of the chain: SqlConnectionString("host") becomes ("host", "0"). The next overload
    /// adds DB.TIMEOUT (20), the next adds DB.INSTANCENAME and DB.DATABASE, and the next adds
    /// DB.USER and DB.PWD. The seven-argument overload then adds DB.NETWORKLIBRARY,
    /// DB.TRUSTSERVERCERTIFICATE and DB.ENCRYPT before calling ConnectionStringHelper.
    /// </summary>
    public static string SqlConnectionString(string ServerName) {
      return SqlConnectionString(ServerName, "0");
    }
    public static string SqlConnectionString(string ServerName, string Port) {
      return SqlConnectionString(ServerName, Port, (int) Gl.me.Value["DB.TIMEOUT"]);
    }
    public static string SqlConnectionString(string ServerName, string Port, int Timeout) {
      return SqlConnectionString(ServerName, Port, Timeout, Gl.me["DB.INSTANCENAME"], Gl.me["DB.DATABASE"]);
    }
    public static string SqlConnectionString(string ServerName, string Port, int Timeout, string Instance, string Database) {
      return SqlConnectionString(ServerName, Port, Timeout, Instance, Database, Gl.me["DB.USER"], Gl.me["DB.PWD"]);
    }
    /// <summary>
    /// Same as the seven-argument form with DB.TIMEOUT filled in, since it takes no timeout
    /// argument.
    /// </summary>
    public static string SqlConnectionString(string ServerName, string Port, string Instance, string Database, string User, string Password) {
      return SqlConnectionString(ServerName, Port, (int) Gl.me.Value["DB.TIMEOUT"], Instance, Database, User, Password);
    }
    /// <summary>
    /// Every shorter overload ends here. The network library and both encryption flags always come
    /// from the table.
    /// </summary>
    public static string SqlConnectionString(string ServerName, string Port, int Timeout, string Instance, string Database, string User, string Password) {
      return ConnectionStringHelper.SqlConnectionString(ServerName, Port, Timeout, Instance, Database, User, Password, Gl.me["DB.NETWORKLIBRARY"], (bool) Gl.me.Value["DB.TRUSTSERVERCERTIFICATE"], (bool) Gl.me.Value["DB.ENCRYPT"]);
    }
    /// <summary>
    /// Lets the caller set encryption and certificate trust, while the network library still comes
    /// from DB.NETWORKLIBRARY.
    /// </summary>
    public static string SqlConnectionString(string ServerName, string Port, int Timeout, string Instance, string Database, string User, string Password, bool TrustServerCertificate, bool Encrypt) {
      return ConnectionStringHelper.SqlConnectionString(ServerName, Port, Timeout, Instance, Database, User, Password, Gl.me["DB.NETWORKLIBRARY"], TrustServerCertificate, Encrypt);
    }
    #endregion
  }
}
