/*
 * Copies rows from an older database into the configured one, table by table. It lists the rows
 * copied per table in the list box and the overall result in the status bar. The Upgrade click
 * builds the source connection from the configured connection string, replacing the catalog and,
 * if one is given, the server. It opens both connections and calls CopyTable for each dictionary
 * entry in order. CopyTable reads the whole source table into memory, then inserts the rows one by
 * one with IDENTITY_INSERT on. No transaction is used, so after an exception the tables already
 * copied stay copied and later ones are not touched.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using Valrovio.Framework.Configuration;

namespace Valrovio.VisualFramework.Installation
{
    /// <summary>
    /// Copies the tables of an Appointment Scheduler 2006 database into the current database
    /// (gl.ConnectionStringValue), keeping their ids. The tables are copied in the order of the
    /// dictionary; each value maps a 2006 column to the current column. The 2006 database is on
    /// the given server (blank: the current server). Works as a dialog and as an MDI child whose
    /// ribbon and status bar merge into the parent's.
    /// </summary>
    public class frmUpgrade : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        private IGlobalConfiguration gl;
        /// <summary>
        /// Keys are table names, used unchanged on both sides; values are Hashtables from source
        /// column name to target column name.
        /// </summary>
        private OrderedDictionary tables;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private BarButtonItem barUpgrade;
        private BarButtonItem barClose;
        private BarStaticItem barStatus;
        private TextBox txtServer;
        private TextBox txtDatabase;
        private ListBox lstResults;

        public frmUpgrade(IGlobalConfiguration globalconfiguration, string SourceServer, string SourceDatabase, OrderedDictionary MigrationTables)
        {
            gl = globalconfiguration;
            tables = MigrationTables;
            InitializeComponent();
            txtServer.Text = SourceServer;
            txtDatabase.Text = SourceDatabase;
            ribbon.ApplicationIcon = gl.Value["GUI.RIBBONCONTROLICON"] as Bitmap;
            Icon = gl.Value["GUI.FORMICON"] as Icon;
        }

        private void InitializeComponent()
        {
            this.ribbon = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.barUpgrade = new BarButtonItem();
            this.barClose = new BarButtonItem();
            this.barStatus = new BarStaticItem();
            this.txtServer = new TextBox();
            this.txtDatabase = new TextBox();
            this.lstResults = new ListBox();
            DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage = new DevExpress.XtraBars.Ribbon.RibbonPage();
            DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            Panel panel = new Panel();

            this.barUpgrade.Caption = "Upgrade";
            this.barUpgrade.Name = "barUpgrade";
            this.barUpgrade.ItemClick += new ItemClickEventHandler(this.barUpgrade_ItemClick);
            this.barClose.Caption = "Close";
            this.barClose.Name = "barClose";
            this.barClose.ItemClick += new ItemClickEventHandler(this.barClose_ItemClick);
            this.barStatus.Caption = "Ready";
            this.barStatus.Name = "barStatus";
            ribbonPageGroup.ItemLinks.Add(this.barUpgrade);
            ribbonPageGroup.ItemLinks.Add(this.barClose);
            ribbonPageGroup.Text = "Appointment Scheduler 2006";
            ribbonPage.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] { ribbonPageGroup });
            ribbonPage.Text = "Upgrade";
            this.ribbon.Items.AddRange(new BarItem[] { this.barUpgrade, this.barClose, this.barStatus });
            this.ribbon.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] { ribbonPage });
            this.ribbon.SelectedPage = ribbonPage;
            this.ribbon.StatusBar = this.ribbonStatusBar;
            this.ribbonStatusBar.ItemLinks.Add(this.barStatus);
            this.ribbonStatusBar.Ribbon = this.ribbon;

            this.txtServer.Name = "txtServer";
            this.txtServer.Location = new Point(130, 16);
            this.txtServer.Width = 250;
            this.txtDatabase.Name = "txtDatabase";
            this.txtDatabase.Location = new Point(130, 44);
            this.txtDatabase.Width = 250;
            this.lstResults.Name = "lstResults";
            this.lstResults.Location = new Point(12, 76);
            this.lstResults.Size = new Size(368, 80);
            panel.Dock = DockStyle.Fill;
            panel.Controls.AddRange(new Control[] {
                new Label { Text = "2006 server:", Location = new Point(12, 19), AutoSize = true }, this.txtServer,
                new Label { Text = "2006 database:", Location = new Point(12, 47), AutoSize = true }, this.txtDatabase,
                this.lstResults });

            this.ClientSize = new Size(400, 300);
            this.Controls.Add(panel);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon);
            this.Ribbon = this.ribbon;
            this.StatusBar = this.ribbonStatusBar;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Upgrade From Appointment Scheduler 2006";
        }

        private void barUpgrade_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (txtDatabase.Text.Trim() == "")
            {
                barStatus.Caption = "Enter the Appointment Scheduler 2006 database first.";
                return;
            }
            // Starting from the configured string keeps its credentials and options. For example,
            // a blank server and database "Old" read catalog Old on the current server.
            SqlConnectionStringBuilder source = new SqlConnectionStringBuilder(gl.ConnectionStringValue) { InitialCatalog = txtDatabase.Text.Trim() };
            if (txtServer.Text.Trim() != "")
                source.DataSource = txtServer.Text.Trim();
            Cursor = Cursors.WaitCursor;
            // Cleared before the run, so after a failure the list shows only the tables finished
            // in this attempt.
            lstResults.Items.Clear();
            try
            {
                using (SqlConnection from = new SqlConnection(source.ConnectionString))
                using (SqlConnection to = new SqlConnection(gl.ConnectionStringValue))
                {
                    from.Open();
                    to.Open();
                    // OrderedDictionary enumerates in insertion order, so the dictionary alone
                    // fixes the copy order, and each line is added only after its table has been
                    // fully copied.
                    foreach (DictionaryEntry table in tables)
                        lstResults.Items.Add(table.Key + ": " + CopyTable(from, to, (string)table.Key, (Hashtable)table.Value) + " rows copied");
                }
                barStatus.Caption = "Upgrade finished.";
            }
            catch (Exception ex)
            {
                barStatus.Caption = "Upgrade failed.";
                XtraMessageBox.Show(this, ex.Message, "Upgrade", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Inserts every row of the 2006 table into the current one with its id (IDENTITY_INSERT);
        /// returns the number of rows.
        /// </summary>
        private static int CopyTable(SqlConnection from, SqlConnection to, string table, Hashtable columns)
        {
            // Hashtable key order is not defined, but source, target and values all come from this
            // one key array. Column i of the SELECT therefore always pairs with target[i] and @pi.
            string[] source = new string[columns.Count];
            columns.Keys.CopyTo(source, 0);
            string[] target = new string[source.Length];
            string[] values = new string[source.Length];
            for (int i = 0; i < source.Length; i++)
            {
                target[i] = (string)columns[source[i]];
                // For example, {a→x, b→y} gives SELECT [a], [b] FROM [t] and INSERT INTO [t] ([x],
                // [y]) VALUES (@p0, @p1), or both lists in the opposite order.
                values[i] = "@p" + i;
            }

            // The whole source table is buffered here before any insert starts.
            DataTable rows = new DataTable();
            using (SqlDataAdapter adapter = new SqlDataAdapter("SELECT [" + string.Join("], [", source) + "] FROM [" + table + "]", from))
                adapter.Fill(rows);

            // Lets explicit id values be inserted, so ids are kept. SQL Server allows this on only
            // one table per session at a time, which is why it is switched off after each table.
            // Every listed table needs an identity column, or this statement fails.
            new SqlCommand("SET IDENTITY_INSERT [" + table + "] ON", to).ExecuteNonQuery();
            SqlCommand insert = new SqlCommand("INSERT INTO [" + table + "] ([" + string.Join("], [", target) + "]) VALUES (" + string.Join(", ", values) + ")", to);
            foreach (DataRow row in rows.Rows)
            {
                // One command is reused; its parameters are rebuilt for each row, and each field
                // value, DBNull included, is passed as read.
                insert.Parameters.Clear();
                for (int i = 0; i < values.Length; i++)
                    insert.Parameters.AddWithValue(values[i], row[i]);
                insert.ExecuteNonQuery();
            }
            // Not reached if an insert throws; the setting then lasts until the caller's using
            // block disposes the connection.
            new SqlCommand("SET IDENTITY_INSERT [" + table + "] OFF", to).ExecuteNonQuery();
            // Only reached when every insert succeeded, so the rows read equal the rows inserted.
            return rows.Rows.Count;
        }

        private void barClose_ItemClick(object sender, ItemClickEventArgs e)
        {
            Close();
        }
    }
}
