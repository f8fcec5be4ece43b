/*
 * Edits the status table inside the shared table-editor form: it supplies how rows are loaded and
 * saved and adds a colour button for the status_color column.
 */
using System.Data;

namespace Scheduler
{
    /// <summary>The appointment statuses (name and colour).</summary>
    public class frmStatus : frmTableEditor
    {
        readonly SchedulerDataSetTableAdapters.statusTableAdapter adapter = new SchedulerDataSetTableAdapters.statusTableAdapter();

        public frmStatus(bool addRecord) : base("Statuses")
        {
            IsAddRecord = addRecord;
            AddColorButton("status_color");
        }

        protected override DataTable Fill()
        {
            var table = new SchedulerDataSet().status;
            adapter.InitializeGlobals();
            adapter.Fill(table);
            return table;
        }

        protected override void SaveChanges(DataTable changed)
        {
            // The cast needs the table type that Fill returned; any other table type throws.
            adapter.Update((SchedulerDataSet.statusDataTable)changed);
        }
    }
}
