/*
 * Lets the user choose a backup file path, then back up or restore the configured database, and
 * reports the outcome in the ribbon's status bar. Both ribbon buttons pass their work to Run as a
 * delegate. Run refuses an empty path, shows a wait cursor and runs the work. It turns any
 * exception into a status caption and an error box. The path box is read and trimmed each time a
 * job runs, so the path checked, used and reported is always the same.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using Valrovio.Framework.Configuration;
using Valrovio.Framework.Database;

namespace Valrovio.VisualFramework.Forms
{
    /// <summary>
    /// Backs the application database (DB.DATABASE) up to a file and restores it from one. The
    /// file path is on the database server's disk. Works as a dialog and as an MDI child whose
    /// ribbon and status bar merge into the parent's.
    /// </summary>
    public class frmBackupRestore : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Source of the connection string, the database name (DB.DATABASE) and the icons; they are
        /// read on every click, not copied at construction.
        /// </summary>
        private IGlobalConfiguration gl;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private BarButtonItem barBackup;
        private BarButtonItem barRestore;
        private BarButtonItem barClose;
        private BarStaticItem barStatus;
        private TextBox txtFile;
        private Button cmdBrowse;

        public frmBackupRestore(IGlobalConfiguration globalconfiguration)
        {
            gl = globalconfiguration;
            InitializeComponent();
            // The as casts give null, not an exception, when the stored value is not a Bitmap or
            // an Icon.
            ribbon.ApplicationIcon = gl.Value["GUI.RIBBONCONTROLICON"] as Bitmap;
            Icon = gl.Value["GUI.FORMICON"] as Icon;
        }

        private void InitializeComponent()
        {
            this.ribbon = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.barBackup = new BarButtonItem();
            this.barRestore = new BarButtonItem();
            this.barClose = new BarButtonItem();
            this.barStatus = new BarStaticItem();
            this.txtFile = new TextBox();
            this.cmdBrowse = new Button();
            DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage = new DevExpress.XtraBars.Ribbon.RibbonPage();
            DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            Panel panel = new Panel();

            this.barBackup.Caption = "Backup";
            this.barBackup.Name = "barBackup";
            this.barBackup.ItemClick += new ItemClickEventHandler(this.barBackup_ItemClick);
            this.barRestore.Caption = "Restore";
            this.barRestore.Name = "barRestore";
            this.barRestore.ItemClick += new ItemClickEventHandler(this.barRestore_ItemClick);
            this.barClose.Caption = "Close";
            this.barClose.Name = "barClose";
            this.barClose.ItemClick += new ItemClickEventHandler(this.barClose_ItemClick);
            this.barStatus.Caption = "Ready";
            this.barStatus.Name = "barStatus";
            ribbonPageGroup.ItemLinks.Add(this.barBackup);
            ribbonPageGroup.ItemLinks.Add(this.barRestore);
            ribbonPageGroup.ItemLinks.Add(this.barClose);
            ribbonPageGroup.Text = "Database";
            ribbonPage.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] { ribbonPageGroup });
            ribbonPage.Text = "Backup / Restore";
            this.ribbon.Items.AddRange(new BarItem[] { this.barBackup, this.barRestore, this.barClose, this.barStatus });
            this.ribbon.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] { ribbonPage });
            this.ribbon.SelectedPage = ribbonPage;
            this.ribbon.StatusBar = this.ribbonStatusBar;
            this.ribbonStatusBar.ItemLinks.Add(this.barStatus);
            this.ribbonStatusBar.Ribbon = this.ribbon;

            this.txtFile.Name = "txtFile";
            this.txtFile.Location = new Point(90, 16);
            this.txtFile.Width = 300;
            this.cmdBrowse.Text = "...";
            this.cmdBrowse.Location = new Point(396, 15);
            this.cmdBrowse.Width = 30;
            this.cmdBrowse.Click += new EventHandler(this.cmdBrowse_Click);
            panel.Dock = DockStyle.Fill;
            panel.Controls.AddRange(new Control[] {
                new Label { Text = "Backup file:", Location = new Point(12, 19), AutoSize = true }, this.txtFile, this.cmdBrowse });

            this.ClientSize = new Size(440, 230);
            this.Controls.Add(panel);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon);
            this.Ribbon = this.ribbon;
            this.StatusBar = this.ribbonStatusBar;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Backup / Restore";
        }

        private void cmdBrowse_Click(object sender, EventArgs e)
        {
            // OverwritePrompt is off because the same box also picks an existing file to restore
            // from; a save dialog also accepts a path that does not exist yet.
            SaveFileDialog dialog = new SaveFileDialog { FileName = txtFile.Text, Filter = "Backup files (*.bak)|*.bak|All files (*.*)|*.*", OverwritePrompt = false };
            if (dialog.ShowDialog(this) == DialogResult.OK)
                txtFile.Text = dialog.FileName;
        }

        private void barBackup_ItemClick(object sender, ItemClickEventArgs e)
        {
            Run("Backup", delegate
            {
                new BackupDatabase().Backup(gl.ConnectionStringValue, txtFile.Text.Trim(), gl["DB.DATABASE"]);
            });
        }

        /// <summary>
        /// RESTORE needs the database to itself: it runs from master after every session on the
        /// database (this program's pooled ones too) has been ended.
        /// </summary>
        private void barRestore_ItemClick(object sender, ItemClickEventArgs e)
        {
            Run("Restore", delegate
            {
                // Copying the configured string keeps its server and credentials and swaps only
                // the catalog, so the restore is not run while connected to the database it
                // replaces.
                string master = new SqlConnectionStringBuilder(gl.ConnectionStringValue) { InitialCatalog = "master" }.ConnectionString;
                // Drops this process's idle pooled connections, which would otherwise still hold
                // sessions on the database.
                SqlConnection.ClearAllPools();
                // Pools are cleared first, then sessions are ended, then the restore runs, all
                // with the master connection string.
                new DBMaintenance(master).KillProcesses(gl["DB.DATABASE"]);
                new RestoreDatabase().Restore(master, txtFile.Text.Trim(), gl["DB.DATABASE"]);
            });
        }

        private void Run(string job, MethodInvoker work)
        {
            // A blank or whitespace-only path stops here before any database work, with the
            // message shown only in the status bar.
            if (txtFile.Text.Trim() == "")
            {
                barStatus.Caption = "Choose the backup file first.";
                return;
            }
            Cursor = Cursors.WaitCursor;
            try
            {
                // The work runs on the UI thread, so the form does not respond until the backup or
                // restore returns; the wait cursor is the only feedback.
                work();
                barStatus.Caption = job + " finished: " + txtFile.Text.Trim();
            }
            catch (Exception ex)
            {
                barStatus.Caption = job + " failed.";
                // The status keeps "<job> failed.", while the exception text goes to the message
                // box, whose caption is the job name.
                XtraMessageBox.Show(this, ex.Message, job, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Runs after success and after failure, so the cursor is never left as a wait
                // cursor.
                Cursor = Cursors.Default;
            }
        }

        private void barClose_ItemClick(object sender, ItemClickEventArgs e)
        {
            Close();
        }
    }
}
