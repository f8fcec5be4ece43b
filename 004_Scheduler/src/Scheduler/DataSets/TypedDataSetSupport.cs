/*
 * Builds typed tables and SQL adapters from one comma-separated column spec per table, so the
 * table schema and the SQL come from the same list. TypedTable parses each spec into typed columns
 * with optional defaults, and marks the key column to hand out temporary negative ids.
 * TableAdapterBase parses the same spec for column names and generates SELECT, INSERT, UPDATE and
 * DELETE commands bound to those columns. Commands have no connection until InitializeGlobals is
 * called, and InitializeGlobals must come before FillTable or UpdateTable. DbColumns holds the
 * specs shared by the typed DataSets.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace Scheduler
{
    /// <summary>
    /// What Visual Studio generates into every typed DataTable, written once: the table is built
    /// from a column list ("type name[=default], ...") and the first key column. Typed rows read
    /// and write their columns by name.
    /// </summary>
    public abstract class TypedTable<TRow> : DataTable, IEnumerable<TRow> where TRow : DataRow
    {
        protected TypedTable(string tableName, string columns, string key)
        {
            TableName = tableName;
            foreach (string spec in columns.Split(','))
            {
                // Splitting on both space and '=' gives type, name and optional default; for
                // example "bool client_inactive=false" becomes ["bool", "client_inactive",
                // "false"], a bool column defaulting to false. A repeated name makes Columns.Add
                // throw.
                string[] parts = spec.Trim().Split(' ', '=');
                DataColumn column = Columns.Add(parts[1], ColumnType(parts[0]));
                // The default text is converted to the column's own type, so "int
                // user_group_id=1000" gets the int 1000, not the string.
                if (parts.Length > 2) column.DefaultValue = Convert.ChangeType(parts[2], column.DataType);
            }
            if (key != null)
            {
                // The key must name a column from the spec, or the indexer returns null and the
                // next line throws.
                DataColumn keyColumn = Columns[key];
                // New rows get -1, -2, ... until the database gives them their identity value.
                keyColumn.AutoIncrement = true;
                keyColumn.AutoIncrementSeed = -1;
                keyColumn.AutoIncrementStep = -1;
                // As primary key, the column rejects duplicate values, and Fill without a prior
                // Clear merges incoming rows into existing ones by key.
                PrimaryKey = new[] { keyColumn };
            }
        }

        public int Count => Rows.Count;

        protected override Type GetRowType() => typeof(TRow);

        public IEnumerator<TRow> GetEnumerator() => Rows.Cast<TRow>().GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        /// <summary>
        /// Only these five names are recognised; every other name, including "string", gives a
        /// string column.
        /// </summary>
        internal static Type ColumnType(string name)
        {
            switch (name)
            {
                case "int": return typeof(int);
                case "bool": return typeof(bool);
                case "double": return typeof(double);
                case "DateTime": return typeof(DateTime);
                case "Guid": return typeof(Guid);
                default: return typeof(string);
            }
        }
    }

    /// <summary>
    /// What Visual Studio generates into every TableAdapter, written once. The SELECT lists the
    /// columns given; INSERT, UPDATE and DELETE take every value as a parameter and find the row by
    /// its key's original value (no row affected gives a DBConcurrencyException). An identity key
    /// is read back after an INSERT. Where the table has a *_modified_tm column, an UPDATE sets it to
    /// the time and a DELETE is recorded in deletedrecord: sp_CheckUpdates counts both.
    /// </summary>
    public abstract class TableAdapterBase : Component
    {
        private readonly string m_table;
        private readonly string m_from;
        private readonly string[] m_columns;
        private readonly string m_key;
        private readonly bool m_identity;
        private SqlDataAdapter m_adapter;

        /// <summary>
        /// from replaces the bracketed table name in the SELECT only; the write commands always use
        /// the table name.
        /// </summary>
        protected TableAdapterBase(string table, string columns, string key, bool identity, string from = null)
        {
            m_table = table;
            m_from = from ?? "[" + table + "]";
            // Keeps only the names, index 1 of each split spec, in spec order; that order becomes
            // the SELECT list and the column order of the returned rows.
            m_columns = columns.Split(',').Select(c => c.Trim().Split(' ', '=')[1]).ToArray();
            m_key = key;
            m_identity = identity;
            // By default every fill replaces the table's rows instead of merging into them.
            ClearBeforeFill = true;
            InitAdapter();
        }

        public bool ClearBeforeFill { get; set; }

        /// <summary>The adapter itself, so callers can replace the SELECT and its parameters.</summary>
        public SqlDataAdapter DataAdapter => m_adapter;

        /// <summary>
        /// Rebuilds the commands (a SELECT with no parameters left from an earlier fill) on a
        /// connection to the database Globals.Gl is connected to.
        /// </summary>
        public void InitializeGlobals()
        {
            // Builds fresh commands, so any SELECT text or parameters a caller set through
            // DataAdapter are discarded here.
            InitAdapter();
            // All four commands share this one connection; the adapter opens and closes it around
            // each Fill and Update.
            SqlConnection connection = new SqlConnection(Globals.Gl.ConnectionString);
            foreach (SqlCommand command in new[] { m_adapter.SelectCommand, m_adapter.InsertCommand, m_adapter.UpdateCommand, m_adapter.DeleteCommand })
                if (command != null) command.Connection = connection;
        }

        private void InitAdapter()
        {
            string columns = string.Join(", ", m_columns);
            m_adapter = new SqlDataAdapter { SelectCommand = new SqlCommand("SELECT " + columns + " FROM " + m_from) };
            // With no key only the SELECT exists, so such an adapter can fill but has no commands
            // for writing.
            if (m_key == null) return;

            string table = "[" + m_table + "]";
            // Takes the first column ending in _modified_tm, or null when the table has none,
            // which switches off the timestamp and deletedrecord parts below.
            string modified = m_columns.FirstOrDefault(c => c.EndsWith("_modified_tm"));
            // Written columns leave out an identity key and both timestamp columns; for resource
            // this drops resource_id, resource_created_tm and resource_modified_tm, leaving 22 of
            // the 25.
            string[] written = m_columns.Where(c => !(m_identity && c == m_key) && !c.EndsWith("_created_tm") && !c.EndsWith("_modified_tm")).ToArray();
            // Matches on the key as it was when loaded, so a key changed in memory still finds the
            // stored row.
            string where = " WHERE " + m_key + " = @Original_" + m_key;

            m_adapter.InsertCommand = new SqlCommand("INSERT INTO " + table + " (" + string.Join(", ", written) + ") VALUES (" + string.Join(", ", written.Select(c => "@" + c)) + ")"
                + (m_identity ? "; SELECT " + columns + " FROM " + table + " WHERE " + m_key + " = SCOPE_IDENTITY()" : ""));
            // FirstReturnedRecord copies that selected row into the DataRow, replacing its -1, -2,
            // ... key with the real one; a non-identity insert returns nothing.
            m_adapter.InsertCommand.UpdatedRowSource = m_identity ? UpdateRowSource.FirstReturnedRecord : UpdateRowSource.None;
            m_adapter.UpdateCommand = new SqlCommand("UPDATE " + table + " SET " + string.Join(", ", written.Select(c => c + " = @" + c))
                + (modified != null ? ", " + modified + " = getdate()" : "") + where);
            m_adapter.UpdateCommand.UpdatedRowSource = UpdateRowSource.None;
            // The deletedrecord row is inserted through a SELECT on the same WHERE, so it is
            // recorded only when the row still exists, before the DELETE runs in the same batch.
            m_adapter.DeleteCommand = new SqlCommand((modified != null ? "INSERT INTO deletedrecord (deletedrecord_table, deletedrecord_tm) SELECT '" + m_table + "', getdate() FROM " + table + where + "; " : "")
                + "DELETE FROM " + table + where);
            m_adapter.DeleteCommand.UpdatedRowSource = UpdateRowSource.None;

            foreach (string column in written)
            {
                // Each parameter takes the current value of the column it is named after, and the
                // names here must match the placeholders built above.
                m_adapter.InsertCommand.Parameters.Add(new SqlParameter { ParameterName = "@" + column, SourceColumn = column });
                m_adapter.UpdateCommand.Parameters.Add(new SqlParameter { ParameterName = "@" + column, SourceColumn = column });
            }
            // Reads the key's Original version, the value the WHERE clause compares against; a row
            // that was never loaded from the database has no Original version.
            m_adapter.UpdateCommand.Parameters.Add(new SqlParameter { ParameterName = "@Original_" + m_key, SourceColumn = m_key, SourceVersion = DataRowVersion.Original });
            m_adapter.DeleteCommand.Parameters.Add(new SqlParameter { ParameterName = "@Original_" + m_key, SourceColumn = m_key, SourceVersion = DataRowVersion.Original });
        }

        protected int FillTable(DataTable table)
        {
            if (ClearBeforeFill) table.Clear();
            // Returns the number of rows the adapter added or refreshed.
            return m_adapter.Fill(table);
        }

        /// <summary>
        /// Runs INSERT, UPDATE or DELETE for each added, modified or deleted row, and returns the
        /// number of rows affected.
        /// </summary>
        protected int UpdateTable(DataTable table) => m_adapter.Update(table);
    }

    /// <summary>The columns of the database's tables, as the typed tables and adapters list them.</summary>
    internal static class DbColumns
    {
        /// <summary>
        /// Each entry is "type name" or "type name=default", separated by commas, read by both
        /// TypedTable and TableAdapterBase; a name must be unique across a table's spec.
        /// </summary>
        internal const string Appointment = "int appointment_id, Guid appointment_guid, int appointment_type, DateTime appointment_starttime, DateTime appointment_endtime, bool appointment_allday, string appointment_subject, string appointment_description, string appointment_location, int appointment_label_id, int appointment_status_id, int appointment_resource_id, int appointment_client_id, string appointment_recurrenceinfo, string appointment_reminderinfo, Guid appointment_recurrence_id, DateTime appointment_rangestart, DateTime appointment_rangeend, string appointment_outlook_id, DateTime appointment_created_tm, DateTime appointment_modified_tm";
        internal const string Client = "int client_id, string client_name, string client_firstname, string client_lastname, string client_companyname, string client_address, string client_apt, string client_city, string client_state, string client_zip, string client_location, string client_homephone, string client_workphone, string client_mobilephone, string client_mainphone, string client_otherphone, string client_fax, string client_emailaddress, string client_preferredphonename, bool client_mailinglist, bool client_inactive=false, DateTime client_created_tm, DateTime client_modified_tm, string client_custom1, string client_custom2, string client_custom3, DateTime client_birthdate";
        internal const string Resource = "int resource_id, int resource_color, string resource_name, string resource_firstname, string resource_lastname, string resource_address, string resource_address2, string resource_city, string resource_state, string resource_zip, string resource_homephone, string resource_workphone, string resource_mobilephone, string resource_email, DateTime resource_datehired, DateTime resource_dateterminated, string resource_username, string resource_socialsecurity, string resource_notes, bool resource_inactive=false, DateTime resource_created_tm, DateTime resource_modified_tm, string resource_custom1, string resource_custom2, string resource_custom3";
        /// <summary>
        /// label_color and status_color default to -1 in new rows.
        /// </summary>
        internal const string Label = "int label_id, string label_displayname, int label_color=-1, DateTime label_created_tm, DateTime label_modified_tm";
        internal const string Status = "int status_id, string status_displayname, int status_color=-1, DateTime status_created_tm, DateTime status_modified_tm";
        internal const string Group = "int group_group_id, string group_name, string group_description, bool group_builtin=false";
        internal const string User = "int user_user_id, string user_username, string user_password, int user_group_id=1000, int user_resource_id, string user_timezone, bool user_inactive=false";
        internal const string ResourcePermission = "int resourcepermission_id, int resourcepermission_group_id, int resourcepermission_resource_id, bool resourcepermission_allowview, bool resourcepermission_allowedit, bool resourcepermission_allowdelete, bool resourcepermission_allowcreate, bool resourcepermission_allowconflicts, bool resourcepermission_allowdrag, bool resourcepermission_allowdragbetweenresources, bool resourcepermission_allowresize, bool resourcepermission_allowcopy, bool resourcepermission_allowinplaceditor";
        internal const string SystemPermission = "int systempermission_group_id, bool systempermission_viewclients, bool systempermission_createclients, bool systempermission_editclients, bool systempermission_deleteclients";
        internal const string DragDropAppointment = "int drag_appointment_id, string drag_appointment_name, string drag_appointment_subject, string drag_appointment_description, double drag_appointment_duration=60, int drag_appointment_label_id=0, int drag_appointment_status_id=0, DateTime drag_appointment_created_tm, DateTime drag_appointment_modified_tm";
    }
}
