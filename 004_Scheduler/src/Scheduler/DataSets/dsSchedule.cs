/*
 * Builds a one-table typed DataSet of appointments joined with their resource, client, status and
 * label, plus the adapter that fills it. The column spec gives the column list of both the table
 * and the SELECT. No key is given, so the table has no primary key and the adapter is read-only.
 * The typed row exposes only the few appointment columns its callers read.
 */
using System;
using System.Data;

namespace Scheduler
{
    /// <summary>
    /// Typed DataSet of the client search: appointments joined with their resource, client, status
    /// and label.
    /// </summary>
    public class dsSchedule : DataSet
    {
        /// <summary>
        /// Combines selected appointment columns, all client and resource columns, and the status
        /// and label id and name into one spec; every name must be distinct, or the table
        /// constructor throws when the same column is added twice.
        /// </summary>
        internal const string ScheduleColumns = "Guid appointment_guid, int appointment_id, string appointment_description, string appointment_subject, bool appointment_allday, DateTime appointment_endtime, int appointment_type, int appointment_label_id, string appointment_location, string appointment_recurrenceinfo, string appointment_reminderinfo, DateTime appointment_starttime, int appointment_status_id, int appointment_resource_id, int appointment_client_id, DateTime appointment_created_tm, DateTime appointment_modified_tm, "
            + DbColumns.Client + ", " + DbColumns.Resource + ", int status_id, string status_displayname, int label_id, string label_displayname";

        public dsSchedule()
        {
            DataSetName = "dsSchedule";
            Tables.Add(new ScheduleDataTable());
        }

        public ScheduleDataTable Schedule => (ScheduleDataTable)Tables["Schedule"];

        public class ScheduleDataTable : TypedTable<ScheduleRow>
        {
            /// <summary>
            /// A null key leaves the table without a primary key or auto-increment column, so Fill
            /// only appends rows and Clear removes them first.
            /// </summary>
            public ScheduleDataTable() : base("Schedule", ScheduleColumns, null) { }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new ScheduleRow(builder);
        }

        public class ScheduleRow : DataRow
        {
            internal ScheduleRow(DataRowBuilder builder) : base(builder) { }
            /// <summary>
            /// Each getter casts the stored value, so a null in the column (DBNull) throws
            /// InvalidCastException on read.
            /// </summary>
            public int appointment_type { get => (int)this["appointment_type"]; set => this["appointment_type"] = value; }
            public DateTime appointment_starttime { get => (DateTime)this["appointment_starttime"]; set => this["appointment_starttime"] = value; }
            public DateTime appointment_endtime { get => (DateTime)this["appointment_endtime"]; set => this["appointment_endtime"] = value; }
            public string appointment_subject { get => (string)this["appointment_subject"]; set => this["appointment_subject"] = value; }
            public string appointment_recurrenceinfo { get => (string)this["appointment_recurrenceinfo"]; set => this["appointment_recurrenceinfo"] = value; }
        }
    }
}

namespace Scheduler.dsScheduleTableAdapters
{
    public class ScheduleTableAdapter : TableAdapterBase
    {
        /// <summary>
        /// LEFT OUTER JOINs keep appointments that have no resource, client, status or label, with
        /// those columns empty. The SELECT names columns without a table prefix, which works
        /// because every name appears in only one of the joined tables.
        /// </summary>
        public ScheduleTableAdapter() : base("Schedule", dsSchedule.ScheduleColumns, null, false,
            "appointment LEFT OUTER JOIN resource ON appointment.appointment_resource_id = resource.resource_id LEFT OUTER JOIN client ON appointment.appointment_client_id = client.client_id LEFT OUTER JOIN status ON appointment.appointment_status_id = status.status_id LEFT OUTER JOIN label ON appointment.appointment_label_id = label.label_id") { }
        public int Fill(dsSchedule.ScheduleDataTable dataTable) => FillTable(dataTable);
    }
}
