/*
 * Defines the Scheduler's typed DataSet with nine tables and one table adapter per table. Each is
 * built on TypedTable or TableAdapterBase from a table name, a column spec in DbColumns and a key
 * column. The constructor adds all tables first and then two relations from group to its
 * permission tables, since the relations need those columns to exist. Row classes offer typed
 * accessors only for some columns; the others are reached by name. Each adapter exposes Fill, plus
 * Update where the table is written back.
 */
using System;
using System.Data;

namespace Scheduler
{
    /// <summary>
    /// Typed DataSet of the Scheduler's tables (as Visual Studio generates it, with the members the
    /// code uses). appointment also carries the client columns the main window's query joins in.
    /// </summary>
    public class SchedulerDataSet : DataSet
    {
        public SchedulerDataSet()
        {
            DataSetName = "SchedulerDataSet";
            Tables.Add(new appointmentDataTable());
            Tables.Add(new resourceDataTable());
            Tables.Add(new clientDataTable());
            Tables.Add(new labelDataTable());
            Tables.Add(new statusDataTable());
            Tables.Add(new groupDataTable());
            Tables.Add(new userDataTable());
            Tables.Add(new resourcepermissionDataTable());
            Tables.Add(new systempermissionDataTable());
            // Adding a DataRelation this way also adds a unique constraint on group_group_id and a
            // foreign key on the child column. A resourcepermission row whose group id has no
            // group row therefore breaks a constraint while constraints are enforced.
            Relations.Add(new DataRelation("group_resourcepermission", group.Columns["group_group_id"], resourcepermission.Columns["resourcepermission_group_id"]));
            // The same rule applies to systempermission, which hangs off the same parent column.
            Relations.Add(new DataRelation("group_systempermission", group.Columns["group_group_id"], systempermission.Columns["systempermission_group_id"]));
        }

        /// <summary>
        /// Each property looks its table up by name on every call, so the name here must match the
        /// one given in that table's constructor.
        /// </summary>
        public appointmentDataTable appointment => (appointmentDataTable)Tables["appointment"];
        public resourceDataTable resource => (resourceDataTable)Tables["resource"];
        public clientDataTable client => (clientDataTable)Tables["client"];
        public labelDataTable label => (labelDataTable)Tables["label"];
        public statusDataTable status => (statusDataTable)Tables["status"];
        public groupDataTable group => (groupDataTable)Tables["group"];
        public userDataTable user => (userDataTable)Tables["user"];
        public resourcepermissionDataTable resourcepermission => (resourcepermissionDataTable)Tables["resourcepermission"];
        public systempermissionDataTable systempermission => (systempermissionDataTable)Tables["systempermission"];

        public class appointmentDataTable : TypedTable<appointmentRow>
        {
            /// <summary>
            /// The four client columns are added only to this table; its adapter's spec is
            /// DbColumns.Appointment alone, so they stay empty when the table is filled through
            /// that adapter.
            /// </summary>
            public appointmentDataTable() : base("appointment", DbColumns.Appointment + ", string client_name, string client_firstname, string client_lastname, string client_homephone", "appointment_id") { }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new appointmentRow(builder);
            /// <summary>
            /// Rows.Find searches by primary key and needs one set on the table; it returns null,
            /// and so does the cast, when no row has the id.
            /// </summary>
            public appointmentRow FindByappointment_id(int appointment_id) => (appointmentRow)Rows.Find(appointment_id);
            /// <summary>
            /// Rows.Remove takes the row out of the table instead of marking it Deleted, so a later
            /// Update has nothing to delete for it.
            /// </summary>
            public void RemoveappointmentRow(appointmentRow row) => Rows.Remove(row);
        }

        public class appointmentRow : DataRow
        {
            internal appointmentRow(DataRowBuilder builder) : base(builder) { }
            /// <summary>
            /// The accessors cast the raw value, so reading a DBNull field throws
            /// InvalidCastException instead of returning a default.
            /// </summary>
            public int appointment_id { get => (int)this["appointment_id"]; set => this["appointment_id"] = value; }
            public Guid appointment_guid { get => (Guid)this["appointment_guid"]; set => this["appointment_guid"] = value; }
            public int appointment_type { get => (int)this["appointment_type"]; set => this["appointment_type"] = value; }
            public DateTime appointment_starttime { get => (DateTime)this["appointment_starttime"]; set => this["appointment_starttime"] = value; }
            public DateTime appointment_endtime { get => (DateTime)this["appointment_endtime"]; set => this["appointment_endtime"] = value; }
            /// <summary>
            /// Only appointment_guid has a null check; call it before reading appointment_guid on
            /// rows that may lack one.
            /// </summary>
            public bool Isappointment_guidNull() => IsNull("appointment_guid");
        }

        public class resourceDataTable : TypedTable<resourceRow>
        {
            public resourceDataTable() : base("resource", DbColumns.Resource, "resource_id") { }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new resourceRow(builder);
        }

        public class resourceRow : DataRow
        {
            internal resourceRow(DataRowBuilder builder) : base(builder) { }
        }

        public class clientDataTable : TypedTable<clientRow>
        {
            public clientDataTable() : base("client", DbColumns.Client, "client_id") { }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new clientRow(builder);
        }

        public class clientRow : DataRow
        {
            internal clientRow(DataRowBuilder builder) : base(builder) { }
        }

        public class labelDataTable : TypedTable<labelRow>
        {
            public labelDataTable() : base("label", DbColumns.Label, "label_id") { }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new labelRow(builder);
        }

        public class labelRow : DataRow
        {
            internal labelRow(DataRowBuilder builder) : base(builder) { }
            public string label_displayname { get => (string)this["label_displayname"]; set => this["label_displayname"] = value; }
            /// <summary>
            /// Colours are stored as int, and the cast needs the column to be typed int in
            /// DbColumns.Label.
            /// </summary>
            public int label_color { get => (int)this["label_color"]; set => this["label_color"] = value; }
        }

        public class statusDataTable : TypedTable<statusRow>
        {
            public statusDataTable() : base("status", DbColumns.Status, "status_id") { }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new statusRow(builder);
        }

        public class statusRow : DataRow
        {
            internal statusRow(DataRowBuilder builder) : base(builder) { }
            public string status_displayname { get => (string)this["status_displayname"]; set => this["status_displayname"] = value; }
            /// <summary>
            /// Same int colour rule as label_color.
            /// </summary>
            public int status_color { get => (int)this["status_color"]; set => this["status_color"] = value; }
        }

        public class groupDataTable : TypedTable<groupRow>
        {
            /// <summary>
            /// The key column name here is the parent column that both relations in the constructor
            /// refer to.
            /// </summary>
            public groupDataTable() : base("group", DbColumns.Group, "group_group_id") { }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new groupRow(builder);
        }

        public class groupRow : DataRow
        {
            internal groupRow(DataRowBuilder builder) : base(builder) { }
        }

        public class userDataTable : TypedTable<userRow>
        {
            /// <summary>
            /// The table is named user, the same reserved word the login lookup brackets as [user].
            /// </summary>
            public userDataTable() : base("user", DbColumns.User, "user_user_id") { }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new userRow(builder);
        }

        public class userRow : DataRow
        {
            internal userRow(DataRowBuilder builder) : base(builder) { }
        }

        public class resourcepermissionDataTable : TypedTable<resourcepermissionRow>
        {
            public resourcepermissionDataTable() : base("resourcepermission", DbColumns.ResourcePermission, "resourcepermission_id") { }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new resourcepermissionRow(builder);
        }

        public class resourcepermissionRow : DataRow
        {
            internal resourcepermissionRow(DataRowBuilder builder) : base(builder) { }
        }

        public class systempermissionDataTable : TypedTable<systempermissionRow>
        {
            /// <summary>
            /// This table is given no key, while its adapter further down is given
            /// systempermission_group_id.
            /// </summary>
            public systempermissionDataTable() : base("systempermission", DbColumns.SystemPermission, null) { }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new systempermissionRow(builder);
        }

        public class systempermissionRow : DataRow
        {
            internal systempermissionRow(DataRowBuilder builder) : base(builder) { }
        }
    }
}

namespace Scheduler.SchedulerDataSetTableAdapters
{
    public class appointmentTableAdapter : TableAdapterBase
    {
        /// <summary>
        /// Passes true as the last argument, like every adapter here except systempermission.
        /// </summary>
        public appointmentTableAdapter() : base("appointment", DbColumns.Appointment, "appointment_id", true) { }
        public int Fill(SchedulerDataSet.appointmentDataTable dataTable) => FillTable(dataTable);
        /// <summary>
        /// Update exists only on adapters whose tables are written back; resource's adapter has
        /// Fill alone.
        /// </summary>
        public int Update(SchedulerDataSet.appointmentDataTable dataTable) => UpdateTable(dataTable);
    }

    public class resourceTableAdapter : TableAdapterBase
    {
        public resourceTableAdapter() : base("resource", DbColumns.Resource, "resource_id", true) { }
        public int Fill(SchedulerDataSet.resourceDataTable dataTable) => FillTable(dataTable);
    }

    public class clientTableAdapter : TableAdapterBase
    {
        public clientTableAdapter() : base("client", DbColumns.Client, "client_id", true) { }
        /// <summary>
        /// Client rows can be saved through this adapter, although appointment rows carry only a
        /// copy of some client columns.
        /// </summary>
        public int Fill(SchedulerDataSet.clientDataTable dataTable) => FillTable(dataTable);
        public int Update(SchedulerDataSet.clientDataTable dataTable) => UpdateTable(dataTable);
    }

    public class labelTableAdapter : TableAdapterBase
    {
        public labelTableAdapter() : base("label", DbColumns.Label, "label_id", true) { }
        public int Fill(SchedulerDataSet.labelDataTable dataTable) => FillTable(dataTable);
        public int Update(SchedulerDataSet.labelDataTable dataTable) => UpdateTable(dataTable);
    }

    public class statusTableAdapter : TableAdapterBase
    {
        public statusTableAdapter() : base("status", DbColumns.Status, "status_id", true) { }
        public int Fill(SchedulerDataSet.statusDataTable dataTable) => FillTable(dataTable);
        public int Update(SchedulerDataSet.statusDataTable dataTable) => UpdateTable(dataTable);
    }

    public class groupTableAdapter : TableAdapterBase
    {
        public groupTableAdapter() : base("group", DbColumns.Group, "group_group_id", true) { }
        public int Fill(SchedulerDataSet.groupDataTable dataTable) => FillTable(dataTable);
        public int Update(SchedulerDataSet.groupDataTable dataTable) => UpdateTable(dataTable);
    }

    public class userTableAdapter : TableAdapterBase
    {
        public userTableAdapter() : base("user", DbColumns.User, "user_user_id", true) { }
        public int Fill(SchedulerDataSet.userDataTable dataTable) => FillTable(dataTable);
        public int Update(SchedulerDataSet.userDataTable dataTable) => UpdateTable(dataTable);
        /// <summary>Fills from the given command (with its own connection and parameters) instead.</summary>
        public void SetSelectCommand(System.Data.SqlClient.SqlCommand command) => DataAdapter.SelectCommand = command;
    }

    public class resourcepermissionTableAdapter : TableAdapterBase
    {
        public resourcepermissionTableAdapter() : base("resourcepermission", DbColumns.ResourcePermission, "resourcepermission_id", true) { }
        public int Fill(SchedulerDataSet.resourcepermissionDataTable dataTable) => FillTable(dataTable);
        public int Update(SchedulerDataSet.resourcepermissionDataTable dataTable) => UpdateTable(dataTable);
    }

    public class systempermissionTableAdapter : TableAdapterBase
    {
        /// <summary>
        /// Passes false as the last argument, like the counts adapter, and the group id column as
        /// its key.
        /// </summary>
        public systempermissionTableAdapter() : base("systempermission", DbColumns.SystemPermission, "systempermission_group_id", false) { }
        public int Fill(SchedulerDataSet.systempermissionDataTable dataTable) => FillTable(dataTable);
        public int Update(SchedulerDataSet.systempermissionDataTable dataTable) => UpdateTable(dataTable);
    }
}
