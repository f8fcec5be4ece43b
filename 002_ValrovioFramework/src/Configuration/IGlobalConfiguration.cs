using System.Collections;
using System.Windows.Forms;

namespace Valrovio.Framework.Configuration
{
    /// <summary>
    /// Process-wide configuration handed to the libraries by the program (004's Globals.Gl).
    /// </summary>
    public interface IGlobalConfiguration
    {
        /// <summary>
        /// A string entry of the Value table; null when the key is missing.
        /// </summary>
        string this[string key] { get; }

        /// <summary>
        /// The whole table; entries may be of any type (byte arrays, icons, boxed numbers).
        /// </summary>
        Hashtable Value { get; }

        string ConnectionStringValue { get; set; }

        string ServerValue { get; set; }

        string AccountName { get; }

        string Password { get; }

        HelpProvider HelpProvider { get; }

        string SqlConnection(string ServerName);

        string SqlConnection(string ServerName, string Port);
    }
}
