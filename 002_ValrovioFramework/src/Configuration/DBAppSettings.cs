using System;
using System.Data.SqlClient;
using Valrovio.Framework.Database;

namespace Valrovio.Framework.Configuration
{
    /// <summary>
    /// Application settings kept as key/value rows in the application's database, in the table
    /// AppSettings(SettingKey nvarchar(255) primary key, SettingValue nvarchar(max)).
    /// </summary>
    public class DBAppSettings
    {
        private readonly string m_strConnectionString;

        public DBAppSettings(string ConnectionString)
        {
            m_strConnectionString = ConnectionString;
        }

        public DBAppSettings(string Server, string Instance, string Database, string User, string Password)
            : this(ConnectionStringHelper.ConnectionString(Server, Instance, Database, User, Password))
        {
        }

        public DBAppSettings(string Server, string Database, string User, string Password)
            : this(Server, null, Database, User, Password)
        {
        }

        /// <summary>
        /// Returns the stored value of the key, or Default when the key has no row or a null value.
        /// </summary>
        public string GetSetting(string Key, string Default)
        {
            object value = Execute("SELECT SettingValue FROM AppSettings WHERE SettingKey = @key", Key, null, true);
            return value == null || value == DBNull.Value ? Default : (string)value;
        }

        /// <summary>
        /// Updates the key's row, or inserts one when the key has none yet.
        /// </summary>
        public void SaveSetting(string Key, string Value)
        {
            if ((int)Execute("UPDATE AppSettings SET SettingValue = @value WHERE SettingKey = @key", Key, Value, false) == 0)
            {
                Execute("INSERT INTO AppSettings (SettingKey, SettingValue) VALUES (@key, @value)", Key, Value, false);
            }
        }

        public void DeleteSetting(string Key)
        {
            Execute("DELETE FROM AppSettings WHERE SettingKey = @key", Key, null, false);
        }

        /// <summary>
        /// Runs one statement on its own connection; returns the scalar, or the row count.
        /// </summary>
        private object Execute(string Sql, string Key, string Value, bool Scalar)
        {
            using (SqlConnection connection = new SqlConnection(m_strConnectionString))
            using (SqlCommand command = new SqlCommand(Sql, connection))
            {
                command.Parameters.AddWithValue("@key", Key);
                command.Parameters.AddWithValue("@value", (object)Value ?? DBNull.Value);
                connection.Open();
                return Scalar ? command.ExecuteScalar() : command.ExecuteNonQuery();
            }
        }
    }
}
