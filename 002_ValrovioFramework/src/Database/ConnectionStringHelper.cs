/*
 * Builds SQL Server connection strings from separate parts. The three shorter overloads supply
 * defaults (network library "DBMSSOCN", a trusted server certificate, pooling on) and all lead
 * into the eleven-argument overload, which uses SqlConnectionStringBuilder with SQL login
 * credentials. ConnectionString is separate: it joins its parts by plain concatenation and always
 * prefixes the server with "tcp:".
 */
namespace Valrovio.Framework.Database
{
  public class ConnectionStringHelper
  {
    public static string SqlConnectionString(string ServerName, string Port, int Timeout, string InstanceName, string Database, string User, string Password)
    {
      return SqlConnectionString(ServerName, Port, Timeout, InstanceName, Database, User, Password, "DBMSSOCN", true, true);
    }
    public static string SqlConnectionString(string ServerName, string Port, int Timeout, string InstanceName, string Database, string User, string Password, string NetworkLibrary, bool TrustServerCertificate, bool Encrypt)
    {
      return SqlConnectionString(ServerName, Port, Timeout, InstanceName, Database, User, Password, NetworkLibrary, TrustServerCertificate, Encrypt, true);
    }
    public static string SqlConnectionString(string ServerName, string Port, int Timeout, string InstanceName, string Database, string User, string Password, bool Encrypt, bool Pooling)
    {
      return SqlConnectionString(ServerName, Port, Timeout, InstanceName, Database, User, Password, "DBMSSOCN", true, Encrypt, Pooling);
    }
    public static string SqlConnectionString(string ServerName, string Port, int Timeout, string InstanceName, string Database, string User, string Password, string NetworkLibrary, bool TrustServerCertificate, bool Encrypt, bool Pooling)
    {
      // The data source is put together as server, instance and port. For example, "db1", "inst"
      // and "1433" with DBMSSOCN give "tcp:db1\inst,1433".
      var iname = @"\" + InstanceName;
      var portstring = "," + Port;

      // An empty port, or "0", leaves out the ",port" part, so the client picks the port itself.
      if (string.IsNullOrEmpty(Port) || Port == "0")
      {
        portstring = "";
      }

      if (string.IsNullOrEmpty(InstanceName))
      {
        iname = "";
      }

      // The "tcp:" prefix is added only when NetworkLibrary is exactly "DBMSSOCN". Any other value
      // leaves the server name bare.
      var connection = new System.Data.SqlClient.SqlConnectionStringBuilder()
      {
        Encrypt = Encrypt,
        TrustServerCertificate = TrustServerCertificate,
        Pooling = Pooling,
        ConnectTimeout = Timeout,
        IntegratedSecurity = false,
        DataSource = (NetworkLibrary == "DBMSSOCN" ? "tcp:" : "") + ServerName + iname + portstring,
        InitialCatalog = Database,
        UserID = User,
        Password = Password
      };

      return connection.ToString();
    }

    public static string ConnectionString(string ServerName, string InstanceName, string Database, string User, string Password)
    {
      if (!string.IsNullOrEmpty(InstanceName))
      {
        InstanceName = @"\" + InstanceName;
      }

      // The builder is not used here, so values go in as given. For example, "db1", "inst",
      // "Shop", "u", "p" give "SERVER=tcp:db1\inst;DATABASE=Shop;User ID=u;Pwd=p".
      var connection = "SERVER=tcp:" + ServerName + InstanceName + ";DATABASE=" + Database + ";User ID=" + User + ";Pwd=" + Password;

      return connection;
    }
  }
}
