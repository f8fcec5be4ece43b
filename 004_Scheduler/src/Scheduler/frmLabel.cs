/*
 * Edits appointment labels through the table-editor base, which calls Fill to load a fresh label
 * table and SaveChanges to write edited rows back through the same adapter.
 */
using System.Data;

namespace Scheduler
{
    /// <summary>The appointment labels (name and colour).</summary>
    public class frmLabel : frmTableEditor
    {
        readonly SchedulerDataSetTableAdapters.labelTableAdapter adapter = new SchedulerDataSetTableAdapters.labelTableAdapter();

        public frmLabel(bool addRecord) : base("Labels")
        {
            IsAddRecord = addRecord;
            // Attaches the base class's colour button to the label_color column.
            AddColorButton("label_color");
        }

        protected override DataTable Fill()
        {
            var table = new SchedulerDataSet().label;
            adapter.InitializeGlobals();
            adapter.Fill(table);
            return table;
        }

        protected override void SaveChanges(DataTable changed)
        {
            adapter.Update((SchedulerDataSet.labelDataTable)changed);
        }
    }
}
