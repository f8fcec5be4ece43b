/*
 * Exercises the two validated grid controls against a one-row client table and a FieldCollection.
 * Each test builds the grid by hand, assigns Fields and calls SetFieldProperties, then checks
 * captions and read-only flags before adding a record. The new record must take the Field defaults
 * and must stay focused while any cell breaks its Field's pattern. Only when every cell matches
 * does focus move and the row reach the DataTable. The vertical grid's private ValidatingEditor
 * handler is reached through reflection to check a single value against the focused row's Field.
 */
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraVerticalGrid.Rows;
using Valrovio.Domain.Collections;
using Valrovio.Domain.Models;
using Valrovio.VisualFramework.Controls;
using Xunit;

namespace Valrovio.Tests.VisualFramework
{
    /// <summary>
    /// The validated grids take captions and read-only flags from their Fields, fill defaults into
    /// new records and hold the user on a record whose fields do not match their patterns.
    /// </summary>
    public class GridValidationTests
    {
        /// <summary>
        /// One accepted row (id 1, Acme), so a new record lands at record index or row handle 1.
        /// AcceptChanges leaves that row unchanged rather than added.
        /// </summary>
        private static DataTable Clients()
        {
            DataTable dt = new DataTable("client");
            dt.Columns.Add("client_id", typeof(int));
            dt.Columns.Add("client_name");
            dt.Columns.Add("client_email");
            dt.Columns.Add("client_country");
            dt.Rows.Add(1, "Acme", "info@acme.example", "US");
            dt.AcceptChanges();
            return dt;
        }

        /// <summary>
        /// The Field arguments, as the asserts use them, are: pattern, error text, caption, default
        /// value, help text, read-only flag, and a last empty string.
        /// </summary>
        private static FieldCollection ClientFields()
        {
            FieldCollection fields = new FieldCollection();
            // Only client_id is read-only, and its .* pattern accepts anything.
            fields.Add("client_id", new Field(@".*", "", "ID", null, "Record number.", true, ""));
            // .+ needs at least one character, so the blank name of a fresh record fails.
            fields.Add("client_name", new Field(@".+", "Name cannot be empty", "Client Name", null, "Name of the client.", false, ""));
            fields.Add("client_email", new Field(@"^$|^\S+@\S+\.\S+$", "Not an e-mail address", "E-mail", null, "Contact address.", false, ""));
            // The "CA" default is what a new record is expected to show in client_country.
            fields.Add("client_country", new Field(@".*", "", "Country", "CA", "Country code.", false, ""));
            return fields;
        }

        [Fact]
        public void VerticalGridAppliesFieldsAndHoldsAnInvalidRecord()
        {
            DataTable dt = Clients();
            BindingSource source = new BindingSource { DataSource = dt };
            VGridControlValidated grid = new VGridControlValidated();
            foreach (DataColumn c in dt.Columns)
                grid.Rows.Add(new EditorRow(c.ColumnName));
            grid.DataSource = source;
            // Needed so AddNew moves focus to the new record, which the record index 1 assertion
            // relies on.
            grid.OptionsBehavior.AutoFocusNewRecord = true;
            grid.Fields = ClientFields();
            grid.SetFieldProperties();
            string invalidText = null;
            // Captures the message and sets NoAction so no message box appears. The refusal itself
            // still shows in FocusedRecord.
            grid.InvalidRecordException += (s, e) => { invalidText = e.ErrorText; e.ExceptionMode = ExceptionMode.NoAction; };

            Assert.Equal("Client Name", grid.GetRowByFieldName("client_name").Properties.Caption);
            Assert.True(grid.GetRowByFieldName("client_id").Properties.ReadOnly);
            Assert.False(grid.GetRowByFieldName("client_name").Properties.ReadOnly);

            // A new record gets the defaults; a blank required field and a malformed e-mail keep it focused.
            source.AddNew();
            Assert.Equal(1, grid.FocusedRecord);
            Assert.Equal("CA", grid.GetCellValue(grid.GetRowByFieldName("client_country"), 1));
            grid.SetCellValue(grid.GetRowByFieldName("client_email"), 1, "not-an-address");
            // The move to record 0 is refused while the name is blank and the e-mail is malformed.
            grid.FocusedRecord = 0;
            Assert.Equal(1, grid.FocusedRecord);
            Assert.Equal("Some fields are either missing or invalid.", invalidText);

            // With the name fixed the e-mail still fails, so focus stays on record 1.
            grid.SetCellValue(grid.GetRowByFieldName("client_name"), 1, "Globex");
            grid.FocusedRecord = 0;
            Assert.Equal(1, grid.FocusedRecord);

            grid.SetCellValue(grid.GetRowByFieldName("client_email"), 1, "sales@globex.example");
            grid.FocusedRecord = 0;
            // Both fields now match, so focus moves and the record is kept, leaving the table with
            // two rows.
            Assert.Equal(0, grid.FocusedRecord);
            Assert.Equal(2, dt.Rows.Count);
            Assert.Equal("Globex", dt.Rows[1]["client_name"]);
        }

        [Fact]
        public void TableGridAppliesFieldsAndHoldsAnInvalidRow()
        {
            DataTable dt = Clients();
            using (Form form = new Form())
            {
                GridControlValidated grid = new GridControlValidated { Dock = DockStyle.Fill };
                GridView view = new GridView();
                foreach (DataColumn c in dt.Columns)
                    view.Columns.Add(new GridColumn { FieldName = c.ColumnName, Visible = true });
                grid.MainView = view;
                grid.DataSource = dt;
                form.Controls.Add(grid);
                form.Show();

                grid.Fields = ClientFields();
                grid.SetFieldProperties();
                // InitializeEvents is called before the handlers below are attached; exactly one
                // InitiateNewRow event per AddNewRow is expected.
                grid.InitializeEvents();
                int newRowEvents = 0;
                grid.InitiateNewRow += (s, e) => newRowEvents++;
                string invalidText = null;
                view.InvalidRowException += (s, e) => { invalidText = e.ErrorText; e.ExceptionMode = ExceptionMode.NoAction; };

                Assert.Equal("Client Name", view.Columns.ColumnByFieldName("client_name").Caption);
                // The test expects the control's first child to be a DataGridView whose columns
                // carry the Field read-only flags.
                DataGridView shown = (DataGridView)grid.Controls[0];
                Assert.True(shown.Columns["client_id"].ReadOnly);
                Assert.False(shown.Columns["client_name"].ReadOnly);

                // Adding a row raises InitiateNewRow once, fills the "CA" default and focuses
                // handle 1.
                view.AddNewRow();
                Assert.Equal(1, newRowEvents);
                Assert.Equal("CA", view.GetRowCellValue(1, "client_country"));
                Assert.Equal(1, view.FocusedRowHandle);

                view.SetRowCellValue(1, "client_email", "not-an-address");
                // Refused because of the malformed e-mail; the view's invalid-row handler receives
                // the generic message.
                view.FocusedRowHandle = 0;
                Assert.Equal("Some fields are either missing or invalid.", invalidText);
                Assert.Equal(1, view.FocusedRowHandle);

                view.SetRowCellValue(1, "client_name", "Globex");
                view.SetRowCellValue(1, "client_email", "sales@globex.example");
                // Both cells are fixed before the move, so it succeeds and the row is written to
                // dt.
                view.FocusedRowHandle = 0;
                Assert.Equal(0, view.FocusedRowHandle);
                Assert.Equal("Globex", dt.Rows[1]["client_name"]);
            }
        }

        [Fact]
        public void EditorValuesAreCheckedAgainstTheFocusedFieldsPattern()
        {
            VGridControlValidated grid = new VGridControlValidated();
            grid.Rows.Add(new EditorRow("client_email"));
            grid.Fields = ClientFields();
            // The focused row selects the Field whose pattern and error text the handler applies;
            // no data source is needed for this.
            grid.FocusedRow = grid.GetRowByFieldName("client_email");

            // A value without @ fails the e-mail pattern, and the Field's own error text is
            // reported.
            BaseContainerValidateEditorEventArgs bad = Validate(grid, "someone");
            Assert.False(bad.Valid);
            Assert.Equal("Not an e-mail address", bad.ErrorText);
            Assert.True(Validate(grid, "someone@example.com").Valid);
        }

        /// <summary>
        /// Calls the private handler directly with the grid as sender and returns the same args, so
        /// the Valid and ErrorText values the handler set can be read.
        /// </summary>
        private static BaseContainerValidateEditorEventArgs Validate(VGridControlValidated grid, object value)
        {
            BaseContainerValidateEditorEventArgs e = new BaseContainerValidateEditorEventArgs(value);
            typeof(VGridControlValidated).GetMethod("VGridControlValidated_ValidatingEditor", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(grid, new object[] { grid, e });
            return e;
        }
    }
}
