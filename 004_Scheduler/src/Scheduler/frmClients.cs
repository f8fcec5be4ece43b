using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Scheduler
{
    /// <summary>
    /// The clients, as far as the user's client permissions allow: View to see them, Create to add,
    /// Edit to change and Delete to remove.
    /// </summary>
    public class frmClients : frmTableEditor
    {
        readonly SchedulerDataSetTableAdapters.clientTableAdapter adapter = new SchedulerDataSetTableAdapters.clientTableAdapter();

        public frmClients(bool addRecord, bool create, bool edit, bool delete, bool view) : base("Clients")
        {
            IsAddRecord = addRecord;
            Create = create;
            Edit = edit;
            Delete = delete;
            View = view;
        }

        public bool Create { get; set; }
        public bool Edit { get; set; }
        public bool Delete { get; set; }
        public bool View { get; set; }

        /// <summary>Shows the clients modally with the permissions set; without View it only says so.</summary>
        public DialogResult ShowDialogWithPermission(IWin32Window owner)
        {
            if (!View)
            {
                XtraMessageBox.Show(owner, "You do not have permission to view clients.", "Clients");
                return DialogResult.Cancel;
            }
            btnNew.Enabled = Create;
            grid.AllowUserToDeleteRows = Delete;
            grid.ReadOnly = !Edit && !Create;
            return ShowDialog(owner);
        }

        protected override DataTable Fill()
        {
            var table = new SchedulerDataSet().client;
            adapter.InitializeGlobals();
            adapter.Fill(table);
            return table;
        }

        protected override void SaveChanges(DataTable changed)
        {
            adapter.Update((SchedulerDataSet.clientDataTable)changed);
        }
    }
}
