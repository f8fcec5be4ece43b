/*
 * Lists the SQL Server instances visible on the network through SqlDataSourceEnumerator. Results
 * come back either as server names filtered by instance name or as the raw enumeration table with
 * its ServerName and InstanceName columns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Sql;
namespace Valrovio.Framework.Database {
    public class DBDiagnostics {

        /// <summary>
        /// Gets all machines containing SQL instance 
        /// </summary>
        /// <returns>list of server names</returns>
        public static List<string> FindServers() {
            return FindServers(string.Empty);
        }

        public static List<string> FindServers(string InstanceName) {
            List<string> ls = new List<string>();

            DataTable t = SqlDataSourceEnumerator.Instance.GetDataSources();
            foreach (DataRow r in t.Rows) {
                // The match ignores case. An empty InstanceName lets every row through, and a null
                // one throws because ToLower runs before the empty check.
                if (r[t.Columns["InstanceName"]].ToString().ToLower() == InstanceName.ToLower() || string.IsNullOrEmpty(InstanceName)) {
                    ls.Add(r[t.Columns["ServerName"]].ToString());
                }
            }

            return ls;
        }

        /// <summary>
        /// Finds servers with their instancenames as a datatable object.
        /// </summary>
        /// <returns>DataTable</returns>
        public static DataTable FindServersDataTable() {
            return SqlDataSourceEnumerator.Instance.GetDataSources();
        }

    }
}
