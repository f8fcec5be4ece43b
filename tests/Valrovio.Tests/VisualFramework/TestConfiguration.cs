/*
 * Supplies fixed IGlobalConfiguration values: a settable connection string and server, a fixed
 * account, an empty password, one preset APP.NAME entry and a plain SQL data-source builder.
 */
using System.Collections;
using System.Windows.Forms;
using Valrovio.Framework.Configuration;

namespace Valrovio.Tests.VisualFramework
{
    /// <summary>
    /// Configuration handed to 003's forms in tests, in place of 004's Gl.
    /// </summary>
    internal class TestConfiguration : IGlobalConfiguration
    {
        private readonly Hashtable m_Value = new Hashtable();

        public TestConfiguration()
        {
            m_Value["APP.NAME"] = "ScheduFlow Test";
        }

        /// <summary>
        /// Returns null for an absent key or a non-string value, since the Hashtable gives null for
        /// a missing key and the as cast yields null for a non-string.
        /// </summary>
        public string this[string key] { get { return m_Value[key] as string; } }
        public Hashtable Value { get { return m_Value; } }
        public string ConnectionStringValue { get; set; }
        public string ServerValue { get; set; }
        public string AccountName { get { return "test@example.com"; } }
        public string Password { get { return ""; } }
        public HelpProvider HelpProvider { get; } = new HelpProvider();
        public string SqlConnection(string ServerName) { return SqlConnection(ServerName, ""); }
        /// <summary>
        /// SqlConnection("db", "1433") gives Data Source=db,1433. A null or empty port gives Data
        /// Source=db, which is what the one-argument overload always produces.
        /// </summary>
        public string SqlConnection(string ServerName, string Port) { return "Data Source=" + ServerName + (string.IsNullOrEmpty(Port) ? "" : "," + Port); }
    }
}
