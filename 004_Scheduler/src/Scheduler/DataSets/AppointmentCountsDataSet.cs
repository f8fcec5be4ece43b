/*
 * Defines a one-table typed DataSet and its table adapter for per-resource appointment counts. The
 * table and the adapter are built from the same CountColumns spec, so their column lists cannot
 * drift apart. Both pass null as the key. The adapter exposes only Fill, with no Update.
 */
using System;
using System.Data;

namespace Scheduler
{
    /// <summary>Typed DataSet of the view AppointmentsByResourceCounts (the distribution chart).</summary>
    public class AppointmentCountsDataSet : DataSet
    {
        /// <summary>
        /// Comma-separated "type name" pairs; an edit here changes both the table and its adapter.
        /// </summary>
        internal const string CountColumns = "int resource_id, int cntAppointments, string resource_name, string resource_firstname, string resource_lastname, DateTime appointment_starttime";

        public AppointmentCountsDataSet()
        {
            DataSetName = "AppointmentCountsDataSet";
            Tables.Add(new AppointmentsByResourceCountsDataTable());
        }

        public AppointmentsByResourceCountsDataTable AppointmentsByResourceCounts => (AppointmentsByResourceCountsDataTable)Tables["AppointmentsByResourceCounts"];

        public class AppointmentsByResourceCountsDataTable : TypedTable<AppointmentsByResourceCountsRow>
        {
            public AppointmentsByResourceCountsDataTable() : base("AppointmentsByResourceCounts", CountColumns, null) { }
            /// <summary>
            /// With this override, NewRow and Fill create AppointmentsByResourceCountsRow objects
            /// instead of plain DataRows.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new AppointmentsByResourceCountsRow(builder);
        }

        public class AppointmentsByResourceCountsRow : DataRow
        {
            internal AppointmentsByResourceCountsRow(DataRowBuilder builder) : base(builder) { }
        }
    }
}

namespace Scheduler.AppointmentCountsDataSetTableAdapters
{
    public class AppointmentsByResourceCountsTableAdapter : TableAdapterBase
    {
        public AppointmentsByResourceCountsTableAdapter() : base("AppointmentsByResourceCounts", AppointmentCountsDataSet.CountColumns, null, false) { }
        public int Fill(AppointmentCountsDataSet.AppointmentsByResourceCountsDataTable dataTable) => FillTable(dataTable);
    }
}
