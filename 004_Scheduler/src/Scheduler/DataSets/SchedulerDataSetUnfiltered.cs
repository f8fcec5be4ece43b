/*
 * Builds a typed DataSet of three tables (resource, client, appointment), each defined by its
 * DbColumns list and keyed on its id column, plus an adapter that fills and saves the resource
 * table. Each table subclass overrides NewRowFromBuilder so that the rows it creates are of its
 * own row type. Only the resource table has a typed accessor and an adapter here, so the client
 * and appointment tables are reached through Tables by name.
 */
using System.Data;

namespace Scheduler
{
    /// <summary>
    /// Typed DataSet of whole resource, client and appointment tables (every column, inactive rows
    /// too), for the resources form, the configuration wizard and the import.
    /// </summary>
    public class SchedulerDataSetUnfiltered : DataSet
    {
        public SchedulerDataSetUnfiltered()
        {
            DataSetName = "SchedulerDataSetUnfiltered";
            Tables.Add(new resourceDataTable());
            Tables.Add(new clientDataTable());
            Tables.Add(new appointmentDataTable());
        }

        /// <summary>
        /// The cast holds because the constructor added a table of this type under the name
        /// "resource"; the name must match the one given to TypedTable.
        /// </summary>
        public resourceDataTable resource => (resourceDataTable)Tables["resource"];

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

        public class appointmentDataTable : TypedTable<appointmentRow>
        {
            public appointmentDataTable() : base("appointment", DbColumns.Appointment, "appointment_id") { }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new appointmentRow(builder);
        }

        public class appointmentRow : DataRow
        {
            internal appointmentRow(DataRowBuilder builder) : base(builder) { }
        }
    }
}

namespace Scheduler.SchedulerDataSetUnfilteredTableAdapters
{
    public class resourceTableAdapter : TableAdapterBase
    {
        /// <summary>
        /// The true marks resource_id as an identity, so INSERT leaves it out and reads the stored
        /// row back, which replaces the row's temporary negative key.
        /// </summary>
        public resourceTableAdapter() : base("resource", DbColumns.Resource, "resource_id", true) { }
        public int Fill(SchedulerDataSetUnfiltered.resourceDataTable dataTable) => FillTable(dataTable);
        public int Update(SchedulerDataSetUnfiltered.resourceDataTable dataTable) => UpdateTable(dataTable);
    }
}
