/*
 * Dialog that imports Outlook calendar entries into a scheduler storage, keeping only entries
 * whose start falls in a chosen date range and assigning each kept entry to one chosen resource.
 * The constructor stores the configuration and storage, builds the controls, creates an e-mail
 * logger from configuration keys, binds the resource editor and seeds the range from the given
 * interval. Load then creates the Outlook importer and hooks its per-appointment event, which the
 * Import button's call depends on. Errors in loading, importing and help are sent through the
 * logger instead of being rethrown.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraScheduler;
using Valrovio.Framework.Diagnostics;
using Valrovio.Framework.Configuration;
using DevExpress.XtraScheduler.Exchange;

namespace Valrovio.VisualFramework
{
    public class frmOutlookImport : XtraForm
    {
        private SimpleButton cmdImport;
        private DevExpress.XtraEditors.GroupControl groupControl10;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.PictureBox pictureBox17;
        private System.Windows.Forms.Label label59;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private Valrovio.VisualFramework.Controls.PopupDateRange popupDateRange1;
        private System.Windows.Forms.Label label2;
        private DevExpress.XtraScheduler.UI.AppointmentResourceEdit appointmentResourceEdit1;
        private DevExpress.XtraEditors.SimpleButton cmdClose;
        private DevExpress.XtraEditors.SimpleButton cmdHelp;

        private SchedulerStorage m_schedulerstorage;
        private Logger logger;
        private IGlobalConfiguration gl;

        /// <summary>
        /// Null until Load creates it; if creation fails, the Import click's call throws and is
        /// caught and logged there.
        /// </summary>
        private AppointmentImporter importer;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Wires cmdImport to cmdSynchronize_Click and Load to frmOutlookImport_Load; the fixed
        /// dates set here are replaced by the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOutlookImport));
            this.cmdImport = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl10 = new DevExpress.XtraEditors.GroupControl();
            this.appointmentResourceEdit1 = new DevExpress.XtraScheduler.UI.AppointmentResourceEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.popupDateRange1 = new Valrovio.VisualFramework.Controls.PopupDateRange();
            this.label59 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.pictureBox17 = new System.Windows.Forms.PictureBox();
            this.cmdClose = new DevExpress.XtraEditors.SimpleButton();
            this.cmdHelp = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl10)).BeginInit();
            this.groupControl10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.appointmentResourceEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox17)).BeginInit();
            this.SuspendLayout();
            // 
            // cmdImport
            // 
            this.cmdImport.Location = new System.Drawing.Point(136, 211);
            this.cmdImport.Name = "cmdImport";
            this.cmdImport.Size = new System.Drawing.Size(89, 23);
            this.cmdImport.TabIndex = 0;
            this.cmdImport.Text = "Import";
            this.cmdImport.Click += new System.EventHandler(this.cmdSynchronize_Click);
            // 
            // groupControl10
            // 
            this.groupControl10.Controls.Add(this.appointmentResourceEdit1);
            this.groupControl10.Controls.Add(this.label2);
            this.groupControl10.Controls.Add(this.popupDateRange1);
            this.groupControl10.Controls.Add(this.label59);
            this.groupControl10.Controls.Add(this.label1);
            this.groupControl10.Controls.Add(this.label45);
            this.groupControl10.Controls.Add(this.pictureBox17);
            this.groupControl10.Location = new System.Drawing.Point(12, 12);
            this.groupControl10.Name = "groupControl10";
            this.groupControl10.Size = new System.Drawing.Size(403, 193);
            this.groupControl10.TabIndex = 27;
            this.groupControl10.Text = "Import from Outlook";
            // 
            // appointmentResourceEdit1
            // 
            this.appointmentResourceEdit1.Location = new System.Drawing.Point(148, 119);
            this.appointmentResourceEdit1.Name = "appointmentResourceEdit1";
            this.appointmentResourceEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.appointmentResourceEdit1.Size = new System.Drawing.Size(236, 20);
            this.appointmentResourceEdit1.TabIndex = 32;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(73, 95);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 13);
            this.label2.TabIndex = 30;
            this.label2.Text = "Date Range:";
            // 
            // popupDateRange1
            // 
            this.popupDateRange1.DateFormat = "d";
            this.popupDateRange1.EndCaption = "up to not included";
            this.popupDateRange1.EndDate = new System.DateTime(2008, 6, 5, 0, 0, 0, 0);
            this.popupDateRange1.IncludeEndDate = false;
            this.popupDateRange1.Location = new System.Drawing.Point(148, 91);
            this.popupDateRange1.Name = "popupDateRange1";
            this.popupDateRange1.Size = new System.Drawing.Size(236, 25);
            this.popupDateRange1.StartCaption = "included (starts 12:00 AM)";
            this.popupDateRange1.StartDate = new System.DateTime(2008, 6, 5, 0, 0, 0, 0);
            this.popupDateRange1.TabIndex = 29;
            // 
            // label59
            // 
            this.label59.ForeColor = System.Drawing.Color.Red;
            this.label59.Location = new System.Drawing.Point(7, 150);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(391, 39);
            this.label59.TabIndex = 26;
            this.label59.Text = "Warning!! This action can not be undone and may import a large set of calendar entries. Use the date range setting to reduce the amount of Outlook entries that will be imported into the application.";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(73, 122);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 13);
            this.label1.TabIndex = 27;
            this.label1.Text = "Resource:";
            // 
            // label45
            // 
            this.label45.Location = new System.Drawing.Point(68, 25);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(316, 48);
            this.label45.TabIndex = 21;
            this.label45.Text = "Choose the date range of the Outlook calendar entries you would like to import and choose the resource that the calendar entries will be assigned to. \r\n";
            // 
            // pictureBox17
            // 
            this.pictureBox17.Image = global::Valrovio.VisualFramework.Properties.Resources.calendar_down;
            this.pictureBox17.Location = new System.Drawing.Point(8, 25);
            this.pictureBox17.Name = "pictureBox17";
            this.pictureBox17.Size = new System.Drawing.Size(48, 48);
            this.pictureBox17.TabIndex = 20;
            this.pictureBox17.TabStop = false;
            // 
            // cmdClose
            // 
            this.cmdClose.Location = new System.Drawing.Point(231, 211);
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.Size = new System.Drawing.Size(89, 23);
            this.cmdClose.TabIndex = 29;
            this.cmdClose.Text = "Close";
            this.cmdClose.Click += new System.EventHandler(this.cmdClose_Click);
            // 
            // cmdHelp
            // 
            this.cmdHelp.Location = new System.Drawing.Point(326, 211);
            this.cmdHelp.Name = "cmdHelp";
            this.cmdHelp.Size = new System.Drawing.Size(89, 23);
            this.cmdHelp.TabIndex = 30;
            this.cmdHelp.Text = "Help";
            this.cmdHelp.Click += new System.EventHandler(this.cmdHelp_Click);
            // 
            // frmOutlookImport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(426, 246);
            this.Controls.Add(this.cmdHelp);
            this.Controls.Add(this.cmdClose);
            this.Controls.Add(this.groupControl10);
            this.Controls.Add(this.cmdImport);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmOutlookImport";
            this.Text = "Outlook Import";
            this.Load += new System.EventHandler(this.frmOutlookImport_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl10)).EndInit();
            this.groupControl10.ResumeLayout(false);
            this.groupControl10.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.appointmentResourceEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox17)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        public frmOutlookImport(IGlobalConfiguration globalconfiguration, DevExpress.XtraScheduler.SchedulerStorage schedulerstorage, DevExpress.XtraScheduler.SchedulerControl schedulercontrol, DevExpress.XtraScheduler.TimeInterval timeinterval)
        {
            gl = globalconfiguration;
            m_schedulerstorage = schedulerstorage;
            // Must run before the resource editor and date range are touched below, because it
            // creates those controls.
            InitializeComponent();

            // Log name is the first module of the executing assembly; the server and both
            // addresses come from configuration keys.
            logger = new Logger(System.Reflection.Assembly.GetExecutingAssembly().GetModules()[0].Name, gl["ERRORLOGGER.SMTPSERVER"], gl["ERRORLOGGER.REPORTTOEMAIL"], gl["ERRORLOGGER.REPORTFROMEMAIL"], LogType.Email);

            this.appointmentResourceEdit1.SchedulerControl = schedulercontrol;
            this.appointmentResourceEdit1.Storage = m_schedulerstorage;

            // IncludeEndDate is false, so End acts as an exclusive bound in the import filter.
            popupDateRange1.StartDate = timeinterval.Start;
            popupDateRange1.EndDate = timeinterval.End;
        }


        private void frmOutlookImport_Load(object sender, EventArgs e)
        {
            try
            {
                // The cast on the next line throws if the importer lacks calendar-folder support;
                // that lands in the catch, leaving importer unusable.
                importer = m_schedulerstorage.CreateOutlookImporter();
                ((DevExpress.XtraScheduler.Outlook.ISupportCalendarFolders)importer).CalendarFolderName = "Calendar";
                importer.AppointmentImporting += new AppointmentImportingEventHandler(importer_AppointmentImporting);
            }
            catch (Exception ex)
            {
                // Load reports without prompting, whereas a failed import passes true.
                logger.SetPrompt(false, "");
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, LogType.Email, EventType.Report);
            }

        }

        private void importer_AppointmentImporting(object sender, DevExpress.XtraScheduler.AppointmentImportingEventArgs e)
        {
            // Direct cast, so args of another type throw InvalidCastException here.
            DevExpress.XtraScheduler.Outlook.OutlookAppointmentImportingEventArgs outlookargs = (DevExpress.XtraScheduler.Outlook.OutlookAppointmentImportingEventArgs)e;

            // Entries with no Outlook appointment skip the date test but still get the resource.
            // With a 1 Jun to 5 Jun range, an entry starting 31 May 23:00 is canceled.
            if (outlookargs.OutlookAppointment != null)
            {
                // Only the start time is tested, so an entry that starts inside the range but ends
                // after it is still imported. Because EndDate is not included, an
                // entry starting exactly at EndDate is skipped.
                if (outlookargs.OutlookAppointment.Start < popupDateRange1.StartDate || outlookargs.OutlookAppointment.Start >= popupDateRange1.EndDate)
                {
                    e.Cancel = true;
                    return;
                }
            }

            // Every entry not canceled above gets the resource selected in the dropdown.
            outlookargs.Appointment.ResourceId = this.appointmentResourceEdit1.ResourceId;
        }

        private void cmdSynchronize_Click(object sender, System.EventArgs e)
        {
            Cursor oldcursor = Cursor.Current;
            try
            {
                // Checked before the confirmation, so no import starts without a resource to
                // assign.
                if (this.appointmentResourceEdit1.ResourceId == null)
                {
                    XtraMessageBox.Show("Make sure that a resource is chosen from the dropdown", gl["APP.TITLE"]);
                    return;
                }

                if (XtraMessageBox.Show("Are you sure you would like to import all the appointments from your Outlook calendar?", gl["APP.TITLE"], MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // The finally block restores this cursor whether the import succeeds or
                    // throws.
                    oldcursor = Cursor.Current;
                    Cursor.Current = Cursors.WaitCursor;

                    // Filtering and resource assignment happen inside this call, through the
                    // AppointmentImporting handler.
                    importer.Import(System.IO.Stream.Null);
                    XtraMessageBox.Show("Import from Outlook succeeded.", "Outlook Import");
                    
                    // Reached only after success; on an exception the form stays open.
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                logger.SetPrompt(true, "");
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, LogType.Email, EventType.Report);
            }
            finally
            {
                Cursor.Current = oldcursor;
            }
        }

        private void cmdClose_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void cmdCancel_Click(object sender, System.EventArgs e)
        {

        }

        private void cmdHelp_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Opens the table of contents from the configured help namespace, then the import
                // topic page.
                Help.ShowHelp(this, gl.HelpProvider.HelpNamespace, HelpNavigator.TableOfContents);
                Help.ShowHelp(this, gl.HelpProvider.HelpNamespace, HelpNavigator.Topic, "ImportFromOutlook.htm");
            }
            catch (Exception ex)
            {
                logger.SetPrompt(false, "");
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, LogType.Email);
            }
        }
    }
}
