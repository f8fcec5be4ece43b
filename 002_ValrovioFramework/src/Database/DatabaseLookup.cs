/*
 * Runs small read queries against SQL Server: row counts, single-value lookups and result tables.
 * Each query concatenates column, table and filter text into a SELECT ... FROM ... where ...
 * statement. Static members create and dispose their own connection on every call. Instance
 * members reuse the one connection made in the constructor, opening it for each call and closing
 * it in finally. Parameterised variants attach SqlParameter objects through
 * DatabaseCommands.AttachParameters so the filter text can refer to them by name.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace Valrovio.Framework.Database {

    public class DatabaseLookup {

        /// <summary>
        /// Shared by all instance methods. Each method opens it and then closes it without
        /// disposing, so the next call can open it again. Calls on one instance must not overlap,
        /// because opening an already open connection throws.
        /// </summary>
        SqlConnection m_Conn;

        public DatabaseLookup(string Connection) {
            m_Conn = new SqlConnection(Connection);
        }

        /// <summary>
        /// Builds one statement per table that returns the table name beside its count and runs
        /// them all as one batch. For example, Orders gives SELECT 'Orders' as tablename,COUNT(*)
        /// as cnt FROM Orders. Names are placed in the text as given, so each must work both as an
        /// identifier and inside the quoted literal.
        /// </summary>
        public static Dictionary<string, int> MultipleDCountsByTableNames(List<string> tablenames, string connection) {
            List<string> Statements = new List<string>(tablenames.Count);

            foreach (string Tablename in tablenames) {
                string Statement = string.Format("SELECT '{0}' as tablename,COUNT(*) as cnt FROM {0}", Tablename);
                Statements.Add(Statement);
            }

            return MultipleDCountsByStatements(Statements, connection);
        }

        public static Dictionary<string, int> MultipleDCountsByStatements(List<string> statements, string connection) {
            // Joining the statements into one batch lets a single round trip return one result set
            // per statement.
            string MultipleQueryStatement = string.Join(";\n", statements.ToArray());
            Dictionary<string, int> Results = new Dictionary<string, int>(statements.Count);

            SqlConnection conn = new SqlConnection(connection);
            SqlCommand cmd = new SqlCommand(MultipleQueryStatement, conn);
            cmd.CommandType = CommandType.Text;

            conn.Open();

            SqlDataReader dr = cmd.ExecuteReader();

            // Every result set must have a string tablename column and an int cnt column. Only the
            // first row of each set is read, and a set with no rows is skipped. The do-while reads
            // the first set before NextResult moves on, and a repeated tablename makes
            // Dictionary.Add throw.
            do {
                if (dr.Read()) {
                    string tablename = (string)dr["tablename"];
                    // The unboxing cast needs an int, which COUNT(*) gives; a bigint count would
                    // throw here.
                    int cnt = (int)dr["cnt"];
                    Results.Add(tablename, cnt);
                }
            } while (dr.NextResult());
            conn.Close();

            return Results;

        }

        public static int DCount(string Table, string Filter, string Connection) {

            SqlConnection conn = new SqlConnection(Connection);
            SqlDataReader dr;
            // Filter must not be empty, because the text always ends with "where " plus the
            // filter. Table Orders and Filter Status = 1 give SELECT COUNT(*) as cnt FROM Orders
            // where Status = 1.
            SqlCommand cmd = new SqlCommand("SELECT COUNT(*) as cnt FROM " + Table + " where " + Filter, conn);
            try {
                conn.Open();
                dr = cmd.ExecuteReader();
                if (dr.Read()) {
                    int val = (int)dr["cnt"];
                    dr.Close();
                    return val;
                }
            } catch (System.Exception ex) {
                throw ex;
            } finally {
                conn.Close();
                conn.Dispose();
            }
            // COUNT(*) without grouping returns exactly one row, so this 0 is reached only if the
            // reader yields none.
            return 0;
        }

        public int DCount(string Table, string Filter) {

            SqlDataReader dr;
            SqlCommand cmd = new SqlCommand("SELECT COUNT(*) as cnt FROM " + Table + " where " + Filter, m_Conn);
            try {
                m_Conn.Open();
                dr = cmd.ExecuteReader();
                if (dr.Read()) {
                    int val = (int)dr["cnt"];
                    dr.Close();
                    return val;
                }
            } catch (System.Exception ex) {
                throw ex;
            } finally {
                m_Conn.Close();
            }
            return 0;
        }

        public static int DCountWithParameter(string Table, string Filter, string Connection, params SqlParameter[] parameters) {

            SqlConnection conn = new SqlConnection(Connection);
            SqlDataReader dr;
            SqlCommand cmd = new SqlCommand("SELECT COUNT(*) as cnt FROM " + Table + " where " + Filter, conn);
            // Parameters are attached before the connection opens, and the filter refers to them
            // by name. For example, Filter Id = @id goes with a parameter named @id.
            DatabaseCommands.AttachParameters(cmd, parameters);
            try {
                conn.Open();
                dr = cmd.ExecuteReader();
                if (dr.Read()) {
                    int val = (int)dr["cnt"];
                    dr.Close();
                    return val;
                }
            } catch (System.Exception ex) {
                throw ex;
            } finally {
                conn.Close();
                conn.Dispose();
            }

            return 0;
        }

        public int DCountWithParameter(string Table, string Filter, params SqlParameter[] parameters) {

            SqlDataReader dr;
            SqlCommand cmd = new SqlCommand("SELECT COUNT(*) as cnt FROM " + Table + " where " + Filter, m_Conn);
            DatabaseCommands.AttachParameters(cmd, parameters);
            try {
                m_Conn.Open();
                dr = cmd.ExecuteReader();
                if (dr.Read()) {
                    int val = (int)dr["cnt"];
                    dr.Close();
                    return val;
                }
            } catch (System.Exception ex) {
                throw ex;
            } finally {
                m_Conn.Close();
            }
            return 0;
        }

        public object DLookup(string Column, string Table, string Filter, object defaultvalue) {

            SqlDataReader dr;
            // The value is read back by the Column name, so Column must be a single column whose
            // result name matches it exactly; an expression or alias makes dr[Column] throw. A
            // NULL value comes back as DBNull rather than defaultvalue, which is returned only
            // when no row matches.
            SqlCommand cmd = new SqlCommand("SELECT " + Column + " FROM " + Table + " where " + Filter, m_Conn);
            try {
                m_Conn.Open();
                dr = cmd.ExecuteReader();
                if (dr.Read()) {
                    object val = dr[Column];
                    dr.Close();
                    return val;
                }
            } catch (System.Exception ex) {
                throw ex;
            } finally {
                m_Conn.Close();
            }

            return defaultvalue;
        }

        public object DLookupWithParameters(string Column, string Table, string Filter, object defaultvalue, params SqlParameter[] parameters) {

            SqlDataReader dr;
            SqlCommand cmd = new SqlCommand("SELECT " + Column + " FROM " + Table + " where " + Filter, m_Conn);

            DatabaseCommands.AttachParameters(cmd, parameters);

            try {
                m_Conn.Open();
                dr = cmd.ExecuteReader();
                if (dr.Read()) {
                    object val = dr[Column];
                    dr.Close();
                    return val;
                }
            } catch (System.Exception ex) {
                throw ex;
            } finally {
                m_Conn.Close();
            }

            return defaultvalue;
        }

        /// <summary>
        /// This overload reads the first field by position, so Column may be an expression. It
        /// returns defaultvalue both when no row matches and when the value is DBNull. Only the
        /// first row is used.
        /// </summary>
        public static object DLookup(string Column, string Table, string Filter, string Connection, object defaultvalue) {

            SqlConnection conn = new SqlConnection(Connection);
            SqlDataReader dr;
            SqlCommand cmd = new SqlCommand("SELECT " + Column + " FROM " + Table + " where " + Filter, conn);
            try {
                conn.Open();
                dr = cmd.ExecuteReader();
                if (dr.Read()) {
                    object val = dr[0];
                    if (val == System.DBNull.Value) {
                        val = defaultvalue;
                    }
                    dr.Close();
                    conn.Close();
                    return val;
                }
            } catch (System.Exception ex) {
                throw ex;
            } finally {
                conn.Close();
                conn.Dispose();
            }
            return defaultvalue;
        }

        /// <summary>
        /// SqlDataAdapter.Fill leaves an already open connection open, so the finally block is what
        /// closes it. The rows land in the DataSet's first table. The finally runs after ds is
        /// fixed as the return value, so the caller still gets the filled set.
        /// </summary>
        public static DataSet DLookup(string Column, string Table, string Filter, string Connection) {

            SqlConnection conn = new SqlConnection(Connection);
            SqlCommand cmd = new SqlCommand("SELECT " + Column + " FROM " + Table + " where " + Filter, conn);
            DataSet ds = new DataSet();
            try {
                conn.Open();
                SqlDataAdapter da = new SqlDataAdapter();
                da.SelectCommand = cmd;
                da.Fill(ds);
                return ds;
            } catch (System.Exception ex) {
                throw ex;
            } finally {
                conn.Close();
                conn.Dispose();
            }
        }

        public static DataSet DLookupWithParameters(string Column, string Table, string Filter, string Connection, params SqlParameter[] parameters) {

            SqlConnection conn = new SqlConnection(Connection);
            SqlCommand cmd = new SqlCommand("SELECT " + Column + " FROM " + Table + " where " + Filter, conn);

            DatabaseCommands.AttachParameters(cmd, parameters);

            DataSet ds = new DataSet();
            try {
                conn.Open();
                SqlDataAdapter da = new SqlDataAdapter();
                da.SelectCommand = cmd;
                da.Fill(ds);
                return ds;
            } catch (System.Exception ex) {
                throw ex;
            } finally {
                conn.Close();
                conn.Dispose();
            }
        }

        public static DataTable DLookupDataTable(string Column, string Table, string Filter, string Connection) {

            SqlConnection conn = new SqlConnection(Connection);
            SqlCommand cmd = new SqlCommand("SELECT " + Column + " FROM " + Table + " where " + Filter, conn);
            DataTable ds = new DataTable();
            try {
                conn.Open();
                SqlDataAdapter da = new SqlDataAdapter();
                da.SelectCommand = cmd;
                da.Fill(ds);
                return ds;
            } catch (System.Exception ex) {
                throw ex;
            } finally {
                conn.Close();
                conn.Dispose();
            }
        }

        /// <summary>
        /// Runs arbitrary SQL text. Filling a DataTable keeps only the first result set of the
        /// batch.
        /// </summary>
        public static DataTable DLookupDataTableWithCommand(string cmd, string Connection) {

            SqlConnection conn = new SqlConnection(Connection);
            SqlCommand sqlcmd = new SqlCommand(cmd, conn);
            DataTable ds = new DataTable();
            try {
                conn.Open();
                SqlDataAdapter da = new SqlDataAdapter();
                da.SelectCommand = sqlcmd;
                da.Fill(ds);
                return ds;
            } catch (System.Exception ex) {
                throw ex;
            } finally {
                conn.Close();
                conn.Dispose();
            }
        }

        public static DataTable DLookupDataTableWithParameters(string Column, string Table, string Filter, string Connection, params SqlParameter[] parameters) {

            SqlConnection conn = new SqlConnection(Connection);
            SqlCommand cmd = new SqlCommand("SELECT " + Column + " FROM " + Table + " where " + Filter, conn);

            DatabaseCommands.AttachParameters(cmd, parameters);

            DataTable ds = new DataTable();
            try {
                conn.Open();
                SqlDataAdapter da = new SqlDataAdapter();
                da.SelectCommand = cmd;
                da.Fill(ds);
                return ds;
            } catch (System.Exception ex) {
                throw ex;
            } finally {
                conn.Close();
                conn.Dispose();
            }
        }

        /// <summary>
        /// Returns the command without opening or running it. Its connection is new and closed, and
        /// the caller owns opening, executing and disposing it through cmd.Connection.
        /// </summary>
        public static SqlCommand SqlCommandWithParameters(string column, string table, string filter, string connection, params SqlParameter[] parameters) {

            SqlConnection conn = new SqlConnection(connection);
            SqlCommand cmd = new SqlCommand("SELECT " + column + " FROM " + table + " where " + filter, conn);

            DatabaseCommands.AttachParameters(cmd, parameters);

            return cmd;
        }
    }
}
