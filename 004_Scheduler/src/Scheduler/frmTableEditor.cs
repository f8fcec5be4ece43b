using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Scheduler
{
    /// <summary>
    /// A list of one table's rows to add, change and delete (as far as allowed); Save writes the
    /// changes through the table's adapter. The base of the clients, labels and statuses forms.
    /// </summary>
    public abstract class frmTableEditor : XtraForm
    {
        // Rows are added with New, not the grid's own new row: Mono's DataGridView adds and cancels rows
        // of a bound table as the current cell enters and leaves that row, and throws.
        protected readonly DataGridView grid = new DataGridView { Dock = DockStyle.Fill, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells, AllowUserToAddRows = false };
        protected readonly FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
        protected readonly Button btnNew = new Button { Text = "New" };
        readonly Button btnSave = new Button { Text = "Save" };
        readonly Button btnClose = new Button { Text = "Close", DialogResult = DialogResult.Cancel };
        DataTable table;

        protected frmTableEditor(string caption)
        {
            Text = caption;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(640, 420);
            buttons.Controls.Add(btnClose);
            buttons.Controls.Add(btnSave);
            buttons.Controls.Add(btnNew);
            Controls.Add(grid);
            Controls.Add(buttons);
            CancelButton = btnClose;
            btnSave.Click += (s, e) => Save();
            btnNew.Click += (s, e) => AddRow();
            Load += (s, e) => LoadTable();
            FormClosing += (s, e) => AskToSave(e);
        }

        public bool IsAddRecord { get; set; }

        /// <summary>The table filled from the database.</summary>
        protected abstract DataTable Fill();
        /// <summary>Writes the table's changes to the database.</summary>
        protected abstract void SaveChanges(DataTable changed);

        void LoadTable()
        {
            try
            {
                table = Fill();
            }
            catch (SqlException ex)
            {
                XtraMessageBox.Show(this, ex.Message, Text);
                DialogResult = DialogResult.Abort;
                Close();
                return;
            }
            grid.DataSource = table;
            foreach (DataGridViewColumn c in grid.Columns)
                if (table.PrimaryKey.Length > 0 && c.DataPropertyName == table.PrimaryKey[0].ColumnName) c.ReadOnly = true;
            if (IsAddRecord && btnNew.Enabled) AddRow();
        }

        /// <summary>Adds a row and puts the cursor in its first column after the key.</summary>
        void AddRow()
        {
            DataRow row = table.NewRow();
            table.Rows.Add(row);
            grid.Focus();
            grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().First(r => ((DataRowView)r.DataBoundItem).Row == row).Cells[grid.Columns.Count > 1 ? 1 : 0];
        }

        /// <summary>Ends the edit and drops the added rows nothing was typed into (only defaults or "", which Mono's grid stores in a cell only entered); true when changes remain.</summary>
        bool EndEdit()
        {
            Validate();
            grid.EndEdit();
            foreach (DataRow row in table.Select("", "", DataViewRowState.Added))
                if (table.Columns.Cast<DataColumn>().All(c => c.AutoIncrement || Equals(row[c], c.DefaultValue) || Equals(row[c], ""))) table.Rows.Remove(row);
            return table.GetChanges() != null;
        }

        protected bool Save()
        {
            if (table == null || !EndEdit()) return true;
            try
            {
                SaveChanges(table);
                return true;
            }
            catch (Exception ex) when (ex is SqlException || ex is DBConcurrencyException || ex is ConstraintException)
            {
                XtraMessageBox.Show(this, ex.Message, "Save " + Text);
                return false;
            }
        }

        void AskToSave(FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.Abort || table == null || !EndEdit()) return;
            var answer = XtraMessageBox.Show(this, "Save your changes?", Text, MessageBoxButtons.YesNoCancel);
            if (answer == DialogResult.Cancel || (answer == DialogResult.Yes && !Save())) e.Cancel = true;
        }

        /// <summary>A button that sets an ARGB colour column of the current row from a colour dialog.</summary>
        protected void AddColorButton(string column)
        {
            var b = new Button { Text = "Color...", AutoSize = true };
            b.Click += (s, e) =>
            {
                if (grid.CurrentRow == null || grid.CurrentRow.IsNewRow) return;
                var row = ((DataRowView)grid.CurrentRow.DataBoundItem).Row;
                using (var dialog = new ColorDialog())
                {
                    if (row[column] != DBNull.Value) dialog.Color = Color.FromArgb(Convert.ToInt32(row[column]));
                    if (dialog.ShowDialog(this) == DialogResult.OK) row[column] = dialog.Color.ToArgb();
                }
            };
            buttons.Controls.Add(b);
        }
    }
}
