/*
 * Copies rows from a comma separated file into a table the user picks from the given
 * name-to-schema map. The Import button passes the chosen name and path to Import, which reads the
 * file with ReadCsv and treats the first record as the header. Import keeps only the header
 * columns that exist in the schema, minus its first key column, and builds one parameterised
 * INSERT. It runs that INSERT once per data row inside a single transaction. For the resource
 * table, the number of rows is capped by what frmResources reports as left, and the warning is
 * shown after commit.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Valrovio.Framework.Configuration;

namespace Scheduler
{
    /// <summary>
    /// Imports rows from a comma separated file (first line: column names) into one of the tables it
    /// is given (name shown, table whose columns it may fill). Columns of the file that the table
    /// lacks are left out; the table's key is numbered by the database. Calendars (the resource
    /// table) go in only up to the plan limit that the calendars form reads and enforces.
    /// </summary>
    public class frmImport : XtraForm
    {
        readonly IGlobalConfiguration gl;
        /// <summary>
        /// Each key is a display name and each value is a DataTable used as a schema; Import casts
        /// the looked-up value to DataTable.
        /// </summary>
        readonly Hashtable tables;
        readonly ComboBox cboTable = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Fill };
        readonly TextBox txtFile = new TextBox { Dock = DockStyle.Fill };
        readonly Label lblResult = new Label { AutoSize = true };

        public frmImport(IGlobalConfiguration globalconfiguration, Hashtable tablesToImport)
        {
            gl = globalconfiguration;
            tables = tablesToImport;
            Text = "Import Data";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(480, 150);
            var names = new List<string>();
            // The names are sorted so the list is alphabetical. The first one is preselected only
            // when the map is not empty; otherwise SelectedItem stays null.
            foreach (string name in tables.Keys) names.Add(name);
            names.Sort();
            foreach (string name in names) cboTable.Items.Add(name);
            if (cboTable.Items.Count > 0) cboTable.SelectedIndex = 0;
            var browse = new Button { Text = "Browse...", AutoSize = true };
            var import = new Button { Text = "Import" };
            var close = new Button { Text = "Close", DialogResult = DialogResult.Cancel };
            var table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 3, Padding = new Padding(8) };
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            table.Controls.Add(new Label { Text = "Import:", AutoSize = true });
            table.Controls.Add(cboTable);
            table.Controls.Add(new Label());
            table.Controls.Add(new Label { Text = "File:", AutoSize = true });
            table.Controls.Add(txtFile);
            table.Controls.Add(browse);
            table.Controls.Add(new Label());
            table.Controls.Add(lblResult);
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.Add(close);
            buttons.Controls.Add(import);
            Controls.Add(table);
            Controls.Add(buttons);
            CancelButton = close;
            browse.Click += (s, e) =>
            {
                using (var dialog = new OpenFileDialog { Filter = "Comma separated files (*.csv)|*.csv|All files (*.*)|*.*" })
                    if (dialog.ShowDialog(this) == DialogResult.OK) txtFile.Text = dialog.FileName;
            };
            import.Click += (s, e) =>
            {
                // Only the listed exception types are shown in a message box, leaving the label
                // unchanged; the finally block restores the cursor in every case.
                try
                {
                    Cursor = Cursors.WaitCursor;
                    int count = Import((string)cboTable.SelectedItem, txtFile.Text);
                    lblResult.Text = count + " rows imported.";
                }
                catch (Exception ex) when (ex is IOException || ex is SqlException || ex is FormatException || ex is InvalidCastException || ex is ArgumentException)
                {
                    XtraMessageBox.Show(this, ex.Message, Text);
                }
                finally
                {
                    Cursor = Cursors.Default;
                }
            };
        }

        /// <summary>Imports the file into the named table; returns the number of rows added.</summary>
        public int Import(string tableName, string path)
        {
            DataTable schema = (DataTable)tables[tableName];
            List<string[]> lines = ReadCsv(path);
            // A file that is empty or holds only blank lines returns 0 before any connection is
            // opened.
            if (lines.Count == 0) return 0;
            string[] header = lines[0];
            var columns = new List<int>();
            for (int i = 0; i < header.Length; i++)
            {
                DataColumn c = schema.Columns[header[i].Trim()];
                // Example: with header "id,name,colour" and id as the table's first key column,
                // the list becomes [1, 2]. The key is left for the database to number.
                if (c != null && !(schema.PrimaryKey.Length > 0 && schema.PrimaryKey[0] == c)) columns.Add(i);
            }
            if (columns.Count == 0) throw new FormatException("The file has no column of the " + tableName + " table.");
            var names = new List<string>();
            var parameters = new List<string>();
            // Parameter names use the file's column index, giving @p1 and @p2 in the example; the
            // row loop below builds the same names.
            foreach (int i in columns) { names.Add("[" + header[i].Trim() + "]"); parameters.Add("@p" + i); }
            string sql = "INSERT INTO [" + schema.TableName + "] (" + string.Join(", ", names) + ") VALUES (" + string.Join(", ", parameters) + ")";
            int count = 0;
            // For every other table, left stays at int.MaxValue, so the row condition below never
            // stops the import.
            int left = int.MaxValue;
            if (schema is SchedulerDataSetUnfiltered.resourceDataTable)
                using (frmResources calendars = new frmResources(false)) left = calendars.LicenseRecordsLeft();
            using (SqlConnection cn = new SqlConnection(gl.ConnectionStringValue))
            {
                cn.Open();
                // Every insert shares one transaction. If an exception is thrown before Commit,
                // disposing the uncommitted transaction rolls back all rows added so far.
                using (SqlTransaction tx = cn.BeginTransaction())
                {
                    // Data rows start at 1 because row 0 is the header. With left = 3 and five
                    // data rows, only rows 1 to 3 are inserted.
                    for (int row = 1; row < lines.Count && row <= left; row++)
                    {
                        // A new command is created for each row, so the parameters from one row
                        // never carry over to the next.
                        using (SqlCommand cmd = new SqlCommand(sql, cn, tx))
                        {
                            foreach (int i in columns)
                            {
                                // A line with fewer fields than the header is padded with empty
                                // values, which become DBNull below.
                                string value = i < lines[row].Length ? lines[row][i] : "";
                                Type type = schema.Columns[header[i].Trim()].DataType;
                                // An empty value becomes DBNull. A Guid column uses the Guid
                                // constructor. A bool column is true only for "1" or "true" in any
                                // case, and every other text is false. Any other type is converted
                                // with the invariant culture, so "1.5" parses but "1,5" throws a
                                // FormatException.
                                object typed = value.Length == 0 ? (object)DBNull.Value
                                    : type == typeof(Guid) ? new Guid(value)
                                    : type == typeof(bool) ? (object)(value == "1" || value.Equals("true", StringComparison.OrdinalIgnoreCase))
                                    : Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
                                cmd.Parameters.AddWithValue("@p" + i, typed);
                            }
                            // The count adds the rows each INSERT reports as affected, not just
                            // the loop passes.
                            count += cmd.ExecuteNonQuery();
                        }
                    }
                    tx.Commit();
                }
            }
            // This runs only after commit. Example: six lines give five data rows, and with left =
            // 3, 5 > 3 shows the limit message while count stays at 3.
            if (lines.Count - 1 > left)
                using (frmResources calendars = new frmResources(false)) calendars.ShowLicenseLimitReached();
            return count;
        }

        /// <summary>Lines of a comma separated file; fields may be quoted ("" for a quote).</summary>
        static List<string[]> ReadCsv(string path)
        {
            var lines = new List<string[]>();
            foreach (string line in File.ReadAllLines(path))
            {
                // Blank or whitespace-only lines are skipped anywhere in the file, including
                // before the header.
                if (line.Trim().Length == 0) continue;
                var fields = new List<string>();
                var field = new StringBuilder();
                bool quoted = false;
                for (int i = 0; i < line.Length; i++)
                {
                    char ch = line[i];
                    // Inside quotes, a doubled quote adds one literal quote, and i++ skips the
                    // second one.
                    if (quoted && ch == '"' && i + 1 < line.Length && line[i + 1] == '"') { field.Append('"'); i++; }
                    else if (ch == '"') quoted = !quoted;
                    else if (ch == ',' && !quoted) { fields.Add(field.ToString()); field.Clear(); }
                    else field.Append(ch);
                }
                // The last field is added after the loop, so "a,b," gives three fields, the last
                // one empty.
                fields.Add(field.ToString());
                lines.Add(fields.ToArray());
            }
            return lines;
        }
    }
}
