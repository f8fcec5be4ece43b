/*
 * Builds a plain-text support report and shows it in a read-only monospaced box that fills the
 * dialog. The constructor lays out the dialog and calls Run on Load, and Copy puts that same text
 * on the clipboard. Run writes the program and machine lines first, then opens a connection from
 * the configured connection string and adds one row count per table. A SQL, invalid-operation or
 * argument failure ends the report with a failed line instead of throwing, so any counts already
 * written stay in the text.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Valrovio.Framework.Configuration;

namespace Scheduler
{
    /// <summary>
    /// Diagnostics for support: the program and machine, the server it is set to, whether the
    /// database answers and how many rows its main tables hold. Copy puts the report on the clipboard.
    /// </summary>
    public class frmDiagnostics : XtraForm
    {
        /// <summary>
        /// These names are put straight into the COUNT query text. user and group are bracketed
        /// because they are reserved words in T-SQL, and the brackets are trimmed again for
        /// display.
        /// </summary>
        static readonly string[] Tables = { "appointment", "resource", "client", "label", "status", "[user]", "[group]" };
        readonly IGlobalConfiguration gl;
        readonly TextBox report = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill, Font = new Font(FontFamily.GenericMonospace, 9f), WordWrap = false };

        public frmDiagnostics(IGlobalConfiguration globalconfiguration)
        {
            gl = globalconfiguration;
            Text = "Diagnostics";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(560, 380);
            var copy = new Button { Text = "Copy" };
            var close = new Button { Text = "Close", DialogResult = DialogResult.Cancel };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            // With RightToLeft flow the first control added sits rightmost, so Close ends up at
            // the right edge with Copy to its left.
            buttons.Controls.Add(close);
            buttons.Controls.Add(copy);
            // The fill box is added before the bottom-docked panel, so the panel takes its strip
            // first and the report fills only the space above it.
            Controls.Add(report);
            Controls.Add(buttons);
            CancelButton = close;
            copy.Click += (s, e) => Clipboard.SetText(report.Text);
            // The report is built on Load, so all database work runs on the UI thread while the
            // dialog opens.
            Load += (s, e) => report.Text = Run();
        }

        /// <summary>The diagnostics report.</summary>
        public string Run()
        {
            var text = new StringBuilder();
            text.AppendLine(gl["APP.NAME"] + " version " + gl["APP.VERSION"]);
            text.AppendLine("Machine: " + Environment.MachineName + ", " + Environment.OSVersion + ", CLR " + Environment.Version);
            try
            {
                // Parsing the string before connecting means a malformed connection string raises
                // ArgumentException, which is caught below, before any connect attempt.
                var builder = new SqlConnectionStringBuilder(gl.ConnectionStringValue);
                text.AppendLine("Server: " + builder.DataSource + ", database: " + builder.InitialCatalog);
                using (SqlConnection cn = new SqlConnection(gl.ConnectionStringValue))
                {
                    cn.Open();
                    text.AppendLine("Connection: succeeded (server version " + cn.ServerVersion + ")");
                    // Each count runs as its own command on the one open connection, and the
                    // scalar result is written as returned.
                    foreach (string table in Tables)
                        using (SqlCommand cmd = new SqlCommand("SELECT COUNT(*) FROM " + table, cn))
                            text.AppendLine("  " + table.Trim('[', ']') + ": " + cmd.ExecuteScalar() + " rows");
                }
            }
            catch (Exception ex) when (ex is SqlException || ex is InvalidOperationException || ex is ArgumentException)
            {
                // Only these three exception types become a report line; any other exception
                // reaches the Load handler.
                text.AppendLine("Connection: failed - " + ex.Message);
            }
            return text.ToString();
        }
    }
}
