/*
 * Exports scheduler appointments to Outlook, limited to a date range and a set of checked
 * resources. The constructor receives the storage, scheduler control and starting interval. Load
 * creates the storage's Outlook export synchronizer and hooks its per-appointment event. The
 * Synchronize button records the checked resource ids in m_checkedResources and then runs the
 * synchronizer, whose AppointmentSynchronizing handler uses that list, the date range and two
 * check boxes to cancel or allow each operation. Failures are reported through a Logger built from
 * global configuration keys.
 */
namespace Valrovio.VisualFramework
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using DevExpress.XtraScheduler;
    using DevExpress.XtraScheduler.Exchange;
    using DevExpress.XtraScheduler.UI;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using Valrovio.Framework.Diagnostics;
    using Valrovio.Framework.Configuration;
    using Valrovio.VisualFramework.Controls;

    public class frmOutlookSynchronize : XtraForm
    {

        private SchedulerStorage m_schedulerstorage;
        private AppointmentExportSynchronizer m_appointmentexportsynchronizer;
        /// <summary>
        /// Resource ids as strings, compared against ResourceId.ToString(); filled only in
        /// cmdSynchronize_Click, so it stays null until the first click.
        /// </summary>
        private List<string> m_checkedResources;
        private Logger logger;
        private IGlobalConfiguration gl;

        #region " Windows Form Designer generated code "

        private SimpleButton cmdSynchronize;
        private ResourcesCheckedListBoxControl resourcesCheckedListBox;
        private GroupControl groupControl10;
        private Label label45;
        private PictureBox pictureBox17;
        private Label label59;
        private Label label1;
        private CheckEdit checkEditAnyResource;
        private PopupDateRange popupDateRange1;
        private Label label2;
        private CheckEdit checkForceDontDelete;
        private Label label3;
        private SimpleButton cmdClose;
        private SimpleButton cmdHelp;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region " Windows Form Designer generated code "

        public frmOutlookSynchronize(IGlobalConfiguration globalconfiguration, SchedulerStorage schedulerstorage, SchedulerControl schedulercontrol, TimeInterval timeinterval)
        {
            gl = globalconfiguration;
            m_schedulerstorage = schedulerstorage;
            // Controls exist only after this call, and the designer puts fixed dates on
            // popupDateRange1, which the lines below replace with the passed interval.
            InitializeComponent();
            logger = new Logger(System.Reflection.Assembly.GetExecutingAssembly().GetModules()[0].Name, gl["ERRORLOGGER.SMTPSERVER"], gl["ERRORLOGGER.REPORTTOEMAIL"], gl["ERRORLOGGER.REPORTFROMEMAIL"], LogType.MessageBox);

            resourcesCheckedListBox.SchedulerControl = schedulercontrol;
            popupDateRange1.StartDate = timeinterval.Start;
            popupDateRange1.EndDate = timeinterval.End;
        }

        private void frmOutlookSynchronize_Load(object sender, EventArgs e)
		{
            try
            {
                m_appointmentexportsynchronizer = m_schedulerstorage.CreateOutlookExportSynchronizer();
                m_appointmentexportsynchronizer.AppointmentSynchronizing += new AppointmentSynchronizingEventHandler(appointmentexportsynchronizer_AppointmentSynchronizing);
                // The synchronizer keeps each appointment's Outlook entry id in the custom field
                // with this name, and uses it to pair appointments with Outlook items on later
                // runs.
                m_appointmentexportsynchronizer.ForeignIdFieldName = "appointment_outlook_id";
            }

            catch (Exception ex)
            {
                // If creation fails, m_appointmentexportsynchronizer stays null and the event
                // handler is never attached.
                logger.SetPrompt(true);
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, LogType.MessageBox, EventType.Error);
            }
		}

        /// <summary>
        /// Walks every list item and collects the Id.ToString() of each checked resource; with A
        /// checked and B unchecked the result is A's id only. Returns null if any step throws.
        /// </summary>
        private List<string> GetCheckedResources()
        {
            try
            {
                int n = resourcesCheckedListBox.Items.Count;
                List<string> list = new List<string>();

                for (int i = 0; i < n; i++)
                {
                    CheckedListBoxItem item = (CheckedListBoxItem) resourcesCheckedListBox.GetItem(i);
                    ResourceCheckedListBoxItem listItem = (ResourceCheckedListBoxItem) item.Value;

                    // Unchecked and indeterminate items are both left out.
                    if (item.CheckState == CheckState.Checked)
                    {
                        Resource r = listItem.Resource;
                        list.Add(r.Id.ToString());
                    }
                }

                return list;
            }

            catch (Exception ex)
            {
                logger.SetPrompt(true);
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, LogType.MessageBox, EventType.Error);
                return null;
            }
        }

		/// <summary>
		/// Runs once per operation during Synchronize; setting e.Cancel to true skips only that
		/// operation.
		/// </summary>
		private void appointmentexportsynchronizer_AppointmentSynchronizing(object sender, AppointmentSynchronizingEventArgs e)
		{
            try
            {
                // Check the date range
                if (e.Appointment != null)
                {
                    // EndDate is not included, so an appointment starting exactly at EndDate is
                    // skipped. Only the start time is tested; an appointment that begins inside
                    // the range and ends after it is kept.
                    if (e.Appointment.Start < popupDateRange1.StartDate || e.Appointment.Start >= popupDateRange1.EndDate)
                    {
                        e.Cancel = true;
                        return;
                    }
                }

                // Delete is tested first, so the || short-circuits and ResourceId is not read for
                // delete operations. A non-null appointment that passes this test leaves e.Cancel
                // unchanged and is synchronized.
                if ((e.Operation == SynchronizeOperation.Delete) || m_checkedResources.Contains(e.Appointment.ResourceId.ToString()))
                {
                    if (e.Appointment == null)
                    {
                        // With no appointment attached, the operation goes ahead only when the
                        // exact-match box is checked (its default); unchecking it keeps such
                        // Outlook items.
                        e.Cancel = !checkForceDontDelete.Checked;
                        return;
                    }                    
                }
                else
                {
                    // Compares the full type name of the ResourceId object. On a match, the "ANY"
                    // box decides; any other id of an unchecked resource, such as an int id, is
                    // always skipped.
                    if (e.Appointment.ResourceId.GetType().ToString() == "DevExpress.XtraScheduler.Resource")    
                    {
                        e.Cancel = !checkEditAnyResource.Checked;
                        return;
                    }
                    else
                    {
                        e.Cancel = true;
                        return;
                    }
                }
            }

            catch (Exception ex)
            {
                logger.SetPrompt(true);
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, LogType.Info, EventType.Error);
            }
		}

        private void cmdSynchronize_Click(object sender, EventArgs e)
        {
            try
            {
                // Must come before Synchronize, because the handler reads this list during the
                // run.
                m_checkedResources = this.GetCheckedResources();
			    m_appointmentexportsynchronizer.Synchronize();
                XtraMessageBox.Show("Outlook Synchronization succeeded.","Outlook Synchronization");
                // Reached only on success; if Synchronize throws, the form stays open so the user
                // can retry.
                this.Close();
            }

            catch (Exception ex)
            {
                logger.SetPrompt(true);
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, LogType.MessageBox, EventType.Error);
            }
        }

        private void cmdClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void cmdHelp_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Opens the table of contents first, then jumps to the synchronization topic in
                // the same help file.
                Help.ShowHelp(this, gl.HelpProvider.HelpNamespace, HelpNavigator.TableOfContents);
                Help.ShowHelp(this, gl.HelpProvider.HelpNamespace, HelpNavigator.Topic, "SynchronizeToOutlook.htm");
            }

            catch (Exception ex)
            {
                logger.SetPrompt(false);
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, LogType.MessageBox);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose, not from a finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. IncludeEndDate is false to match the handler's exclusive end test, and
        /// both check boxes start checked, so unassigned schedules are exported and deletions
        /// proceed by default.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOutlookSynchronize));
            this.cmdSynchronize = new DevExpress.XtraEditors.SimpleButton();
            this.resourcesCheckedListBox = new DevExpress.XtraScheduler.UI.ResourcesCheckedListBoxControl();
            this.groupControl10 = new DevExpress.XtraEditors.GroupControl();
            this.label3 = new System.Windows.Forms.Label();
            this.checkForceDontDelete = new DevExpress.XtraEditors.CheckEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.popupDateRange1 = new Valrovio.VisualFramework.Controls.PopupDateRange();
            this.checkEditAnyResource = new DevExpress.XtraEditors.CheckEdit();
            this.label59 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.pictureBox17 = new System.Windows.Forms.PictureBox();
            this.cmdClose = new DevExpress.XtraEditors.SimpleButton();
            this.cmdHelp = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.resourcesCheckedListBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl10)).BeginInit();
            this.groupControl10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkForceDontDelete.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAnyResource.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox17)).BeginInit();
            this.SuspendLayout();
            // 
            // cmdSynchronize
            // 
            this.cmdSynchronize.Location = new System.Drawing.Point(282, 391);
            this.cmdSynchronize.Name = "cmdSynchronize";
            this.cmdSynchronize.Size = new System.Drawing.Size(89, 23);
            this.cmdSynchronize.TabIndex = 0;
            this.cmdSynchronize.Text = "Synchronize";
            this.cmdSynchronize.Click += new System.EventHandler(this.cmdSynchronize_Click);
            // 
            // resourcesCheckedListBox
            // 
            this.resourcesCheckedListBox.LeftCoord = 0;
            this.resourcesCheckedListBox.Location = new System.Drawing.Point(148, 146);
            this.resourcesCheckedListBox.Name = "resourcesCheckedListBox";
            this.resourcesCheckedListBox.Size = new System.Drawing.Size(296, 119);
            this.resourcesCheckedListBox.TabIndex = 1;
            // 
            // groupControl10
            // 
            this.groupControl10.Controls.Add(this.label3);
            this.groupControl10.Controls.Add(this.checkForceDontDelete);
            this.groupControl10.Controls.Add(this.label2);
            this.groupControl10.Controls.Add(this.popupDateRange1);
            this.groupControl10.Controls.Add(this.checkEditAnyResource);
            this.groupControl10.Controls.Add(this.label59);
            this.groupControl10.Controls.Add(this.label1);
            this.groupControl10.Controls.Add(this.resourcesCheckedListBox);
            this.groupControl10.Controls.Add(this.label45);
            this.groupControl10.Controls.Add(this.pictureBox17);
            this.groupControl10.Location = new System.Drawing.Point(12, 12);
            this.groupControl10.Name = "groupControl10";
            this.groupControl10.Size = new System.Drawing.Size(549, 373);
            this.groupControl10.TabIndex = 27;
            this.groupControl10.Text = "Synchronize to Outlook";
            // 
            // label3
            // 
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(437, 298);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(21, 11);
            this.label3.TabIndex = 32;
            this.label3.Text = "**";
            // 
            // checkForceDontDelete
            // 
            this.checkForceDontDelete.EditValue = true;
            this.checkForceDontDelete.Location = new System.Drawing.Point(146, 296);
            this.checkForceDontDelete.Name = "checkForceDontDelete";
            this.checkForceDontDelete.Properties.Caption = "Exact Match Outlook Appointments to Current Schedules";
            this.checkForceDontDelete.Size = new System.Drawing.Size(312, 18);
            this.checkForceDontDelete.TabIndex = 31;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(73, 119);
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
            this.popupDateRange1.Location = new System.Drawing.Point(148, 115);
            this.popupDateRange1.Name = "popupDateRange1";
            this.popupDateRange1.Size = new System.Drawing.Size(236, 25);
            this.popupDateRange1.StartCaption = "included (starts 12:00 AM)";
            this.popupDateRange1.StartDate = new System.DateTime(2008, 6, 5, 0, 0, 0, 0);
            this.popupDateRange1.TabIndex = 29;
            // 
            // checkEditAnyResource
            // 
            this.checkEditAnyResource.EditValue = true;
            this.checkEditAnyResource.Location = new System.Drawing.Point(146, 271);
            this.checkEditAnyResource.Name = "checkEditAnyResource";
            this.checkEditAnyResource.Properties.Caption = "Add Unassigned Schedules (ANY) to Outlook ";
            this.checkEditAnyResource.Size = new System.Drawing.Size(238, 18);
            this.checkEditAnyResource.TabIndex = 28;
            // 
            // label59
            // 
            this.label59.ForeColor = System.Drawing.Color.Red;
            this.label59.Location = new System.Drawing.Point(7, 324);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(537, 47);
            this.label59.TabIndex = 26;
            this.label59.Text = resources.GetString("label59.Text");
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(73, 146);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(61, 13);
            this.label1.TabIndex = 27;
            this.label1.Text = "Resources:";
            // 
            // label45
            // 
            this.label45.Location = new System.Drawing.Point(68, 25);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(476, 80);
            this.label45.TabIndex = 21;
            this.label45.Text = resources.GetString("label45.Text");
            // 
            // pictureBox17
            // 
            this.pictureBox17.Image = global::Valrovio.VisualFramework.Properties.Resources.calendar_up;
            this.pictureBox17.Location = new System.Drawing.Point(8, 25);
            this.pictureBox17.Name = "pictureBox17";
            this.pictureBox17.Size = new System.Drawing.Size(48, 48);
            this.pictureBox17.TabIndex = 20;
            this.pictureBox17.TabStop = false;
            // 
            // cmdClose
            // 
            this.cmdClose.Location = new System.Drawing.Point(377, 391);
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.Size = new System.Drawing.Size(89, 23);
            this.cmdClose.TabIndex = 28;
            this.cmdClose.Text = "Close";
            this.cmdClose.Click += new System.EventHandler(this.cmdClose_Click);
            // 
            // cmdHelp
            // 
            this.cmdHelp.Location = new System.Drawing.Point(472, 391);
            this.cmdHelp.Name = "cmdHelp";
            this.cmdHelp.Size = new System.Drawing.Size(89, 23);
            this.cmdHelp.TabIndex = 29;
            this.cmdHelp.Text = "Help";
            this.cmdHelp.Click += new System.EventHandler(this.cmdHelp_Click);
            // 
            // frmOutlookSynchronize
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(573, 426);
            this.Controls.Add(this.cmdHelp);
            this.Controls.Add(this.cmdClose);
            this.Controls.Add(this.groupControl10);
            this.Controls.Add(this.cmdSynchronize);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmOutlookSynchronize";
            this.Text = "Outlook Synchronization";
            this.Load += new System.EventHandler(this.frmOutlookSynchronize_Load);
            ((System.ComponentModel.ISupportInitialize)(this.resourcesCheckedListBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl10)).EndInit();
            this.groupControl10.ResumeLayout(false);
            this.groupControl10.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkForceDontDelete.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAnyResource.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox17)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
