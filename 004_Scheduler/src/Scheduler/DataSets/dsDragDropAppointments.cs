/*
 * Builds a typed DataSet of appointment templates plus the label and status lists they are picked
 * from, and adapters to load them. The template table uses the full DbColumns spec with an
 * identity key, so templates can be filled and saved. Label and status are cut down to their id
 * and display name, and their adapters only fill.
 */
using System.Data;

namespace Scheduler
{
    /// <summary>Typed DataSet of the appointment templates, with the labels and statuses they pick from.</summary>
    public class dsDragDropAppointments : DataSet
    {
        public dsDragDropAppointments()
        {
            DataSetName = "dsDragDropAppointments";
            Tables.Add(new dragdropappointmentsDataTable());
            Tables.Add(new labelDataTable());
            Tables.Add(new statusDataTable());
        }

        /// <summary>
        /// Each accessor casts the table added under that exact name in the constructor.
        /// </summary>
        public dragdropappointmentsDataTable dragdropappointments => (dragdropappointmentsDataTable)Tables["dragdropappointments"];
        public labelDataTable label => (labelDataTable)Tables["label"];
        public statusDataTable status => (statusDataTable)Tables["status"];

        public class dragdropappointmentsDataTable : TypedTable<dragdropappointmentsRow>
        {
            public dragdropappointmentsDataTable() : base("dragdropappointments", DbColumns.DragDropAppointment, "drag_appointment_id") { }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new dragdropappointmentsRow(builder);
        }

        public class dragdropappointmentsRow : DataRow
        {
            internal dragdropappointmentsRow(DataRowBuilder builder) : base(builder) { }
        }

        public class labelDataTable : TypedTable<labelRow>
        {
            /// <summary>
            /// Only two columns are listed instead of DbColumns.Label, so color and timestamps are
            /// never loaded into this table; label_id is still its primary key.
            /// </summary>
            public labelDataTable() : base("label", "int label_id, string label_displayname", "label_id") { }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new labelRow(builder);
        }

        public class labelRow : DataRow
        {
            internal labelRow(DataRowBuilder builder) : base(builder) { }
        }

        public class statusDataTable : TypedTable<statusRow>
        {
            public statusDataTable() : base("status", "int status_id, string status_displayname", "status_id") { }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new statusRow(builder);
        }

        public class statusRow : DataRow
        {
            internal statusRow(DataRowBuilder builder) : base(builder) { }
        }
    }
}

namespace Scheduler.dsDragDropAppointmentsTableAdapters
{
    public class dragdropappointmentsTableAdapter : TableAdapterBase
    {
        /// <summary>
        /// Template rows get negative temporary ids until their INSERT reads back the identity
        /// value from the database.
        /// </summary>
        public dragdropappointmentsTableAdapter() : base("dragdropappointments", DbColumns.DragDropAppointment, "drag_appointment_id", true) { }
        public int Fill(dsDragDropAppointments.dragdropappointmentsDataTable dataTable) => FillTable(dataTable);
        public int Update(dsDragDropAppointments.dragdropappointmentsDataTable dataTable) => UpdateTable(dataTable);
    }

    public class labelTableAdapter : TableAdapterBase
    {
        /// <summary>
        /// A null key means only a SELECT is built, so labels are read here but cannot be written
        /// back.
        /// </summary>
        public labelTableAdapter() : base("label", "int label_id, string label_displayname", null, false) { }
        public int Fill(dsDragDropAppointments.labelDataTable dataTable) => FillTable(dataTable);
    }

    public class statusTableAdapter : TableAdapterBase
    {
        /// <summary>
        /// Like labels, statuses come back as id and display name only, and there is no Update.
        /// </summary>
        public statusTableAdapter() : base("status", "int status_id, string status_displayname", null, false) { }
        public int Fill(dsDragDropAppointments.statusDataTable dataTable) => FillTable(dataTable);
    }
}
