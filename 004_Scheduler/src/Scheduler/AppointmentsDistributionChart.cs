/*
 * Shows a pivot grid of appointment counts per resource, with start dates grouped into year,
 * month, week and day, plus a docked 3D bar chart that reads its data from that grid. On load, on
 * Apply Filter, and on each change of a totals toggle, RefreshAppointmentsData rebuilds the
 * adapter's query for the chosen date range and refills the bound dataset. The grid and chart then
 * redraw from the refilled table. Exceptions in most handlers are sent to the logger as crash
 * reports and are not rethrown, so the form stays open.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.Commands;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars;
using DevExpress.XtraCharts;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraEditors;
using Valrovio.Framework.Configuration;
using Globals;

namespace Scheduler
{
    public partial class AppointmentsDistributionChart : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        #region Member Variables

        private IGlobalConfiguration gl;
        private Valrovio.Framework.Diagnostics.Logger logger;
        /// <summary>
        /// Main form reference, used only to check whether the current user belongs to the built-in
        /// group that may see every resource.
        /// </summary>
        private frmMain m_frmMain;

        #endregion

        #region Constructor

        public AppointmentsDistributionChart(IGlobalConfiguration globalconfiguration, frmMain frmMain)
        {
            m_frmMain = frmMain;

            gl = globalconfiguration;
            // The logger is built from this assembly's first module name and mail settings read
            // from global configuration, before InitializeComponent runs.
            logger = new Valrovio.Framework.Diagnostics.Logger(System.Reflection.Assembly.GetExecutingAssembly().GetModules()[0].Name,
                                                               Globals.Gl.Get("ERRORLOGGER.SMTPSERVER"),
                                                               Globals.Gl.Get("ERRORLOGGER.REPORTTOEMAIL"),
                                                               Globals.Gl.Get("ERRORLOGGER.REPORTFROMEMAIL"),
                                                               Valrovio.Framework.Diagnostics.LogType.CrashReport);

            InitializeComponent();
        }

        #endregion

        #region Methods

        private void AppointmentsDistributionChart_Load(object sender, EventArgs e)
        {
            try
            {
                // The default filter spans today through fourteen days ahead, and the first load
                // of the grid uses this range.
                barStartDate.EditValue = DateTime.Today;
                barEndDate.EditValue = DateTime.Today.AddDays(14);

                RefreshAppointmentsData((DateTime)barStartDate.EditValue, (DateTime)barEndDate.EditValue);
            }
            catch (Exception ex)
            {
                logger.SetPrompt(false, "");
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, Valrovio.Framework.Diagnostics.LogType.CrashReport);
            }
        }

        /// <summary>
        /// Rebuilds the adapter's SELECT for the given dates and the user's rights, fills the table
        /// that the grid's binding source reads, and then applies the grand-total toggles.
        /// </summary>
        private void RefreshAppointmentsData(DateTime dtStart, DateTime dtEnd)
        {
            try
            {
                // Grid updates are held until the refill ends; EndUpdate sits in finally so the
                // grid resumes drawing even if the query fails.
                pivotGridControl2.BeginUpdate();

                appointmentsByResourceCountsTableAdapter.InitializeGlobals();
                // Parameters are cleared on every call, so repeated refreshes never keep stale
                // values or add a parameter name twice.
                appointmentsByResourceCountsTableAdapter.DataAdapter.SelectCommand.Parameters.Clear();
                // Members of the built-in group see counts for all resources; every other user
                // gets the joined query below.
                if (m_frmMain.IsCurrentUserMemberOfBuiltinGroup() == true)
                {
                    appointmentsByResourceCountsTableAdapter.DataAdapter.SelectCommand.CommandText = @"SELECT resource_id, cntAppointments, resource_name, " +
                        "resource_firstname, resource_lastname, appointment_starttime FROM AppointmentsByResourceCounts where appointment_starttime >= @dtStart and " +
                        "appointment_starttime <= @dtEnd";
                    appointmentsByResourceCountsTableAdapter.DataAdapter.SelectCommand.Parameters.AddWithValue("@dtStart", dtStart);
                    // The end bound is pushed one day past the chosen date so appointments later
                    // in the last day still match; for an end date of the 15th, the bound is the
                    // 16th at 00:00.
                    appointmentsByResourceCountsTableAdapter.DataAdapter.SelectCommand.Parameters.AddWithValue("@dtEnd", dtEnd.AddDays(1));
                }
                else
                {
                    // Limits rows to resources whose permission row has allowview = 1 for a group
                    // that the user with @userId belongs to.
                    appointmentsByResourceCountsTableAdapter.DataAdapter.SelectCommand.CommandText = @"SELECT resource_id, cntAppointments, resource_name, " +
                        "resource_firstname, resource_lastname, appointment_starttime FROM [group] INNER JOIN " +
                        "resourcepermission ON [group].group_group_id = resourcepermission.resourcepermission_group_id INNER JOIN " +
                        "[user] ON [group].group_group_id = [user].user_group_id INNER JOIN " +
                        "AppointmentsByResourceCounts ON resourcepermission.resourcepermission_resource_id = AppointmentsByResourceCounts.resource_id  where appointment_starttime >= @dtStart and " +
                        "appointment_starttime <= @dtEnd and " +
                        "resourcepermission.resourcepermission_allowview = 1 AND " +
                        "[user].user_user_id = @userId";
                    appointmentsByResourceCountsTableAdapter.DataAdapter.SelectCommand.Parameters.AddWithValue("@dtStart", dtStart);
                    appointmentsByResourceCountsTableAdapter.DataAdapter.SelectCommand.Parameters.AddWithValue("@dtEnd", dtEnd.AddDays(1));
                    appointmentsByResourceCountsTableAdapter.DataAdapter.SelectCommand.Parameters.AddWithValue("@userId", Globals.Gl.UserID);
                }
                // The designer sets ClearBeforeFill, so each refresh replaces the table's rows
                // instead of adding to them.
                appointmentsByResourceCountsTableAdapter.Fill(appointmentCountsDataSet.AppointmentsByResourceCounts);

                // The grand-total options are read from the check items here, which is why the
                // toggle handlers simply call this method again.
                pivotGridControl2.OptionsView.ShowRowGrandTotals = barShowRowTotals.Checked;
                pivotGridControl2.OptionsView.ShowColumnGrandTotals = barShowColumnTotals.Checked;
            }
            catch (Exception ex)
            {
                logger.SetPrompt(false, "");
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, Valrovio.Framework.Diagnostics.LogType.CrashReport);
            }
            finally
            {
                pivotGridControl2.EndUpdate();
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Index 0 and 1 follow the order of the list item's strings: 0 previews the chart and 1
        /// previews the grid.
        /// </summary>
        private void barPrintPreview_ListItemClick(object sender, ListItemClickEventArgs e)
        {
            try
            {
                if (e.Index == 0)
                {
                    chartControl1.ShowPrintPreview();
                }

                if (e.Index == 1)
                {
                    pivotGridControl2.ShowPrintPreview();
                }
            }
            catch (Exception ex)
            {
                logger.SetPrompt(false, "");
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, Valrovio.Framework.Diagnostics.LogType.CrashReport);
            }
        }

        /// <summary>
        /// Uses the same index order as the preview list: 0 prints the chart and 1 prints the grid.
        /// </summary>
        private void barPrint_ListItemClick(object sender, ListItemClickEventArgs e)
        {
            try
            {
                if (e.Index == 0)
                {
                    chartControl1.Print();
                }

                if (e.Index == 1)
                {
                    pivotGridControl2.Print();
                }
            }
            catch (Exception ex)
            {
                logger.SetPrompt(false, "");
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, Valrovio.Framework.Diagnostics.LogType.CrashReport);
            }
        }

        /// <summary>
        /// Re-queries with the dates currently held in the two ribbon date editors.
        /// </summary>
        private void barApplyFilter_ItemClick(object sender, ItemClickEventArgs e)
        {
            RefreshAppointmentsData((DateTime)barStartDate.EditValue, (DateTime)barEndDate.EditValue);
        }

        private void barShowChart_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // Brings the docked chart panel back into view if the user has closed or hidden
                // it.
                dockChart.Show();
            }
            catch (Exception ex)
            {
                logger.SetPrompt(false, "");
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, Valrovio.Framework.Diagnostics.LogType.CrashReport);
            }
        }

        /// <summary>
        /// Totals need no special handling, because a full refresh reapplies both total settings
        /// from the check items.
        /// </summary>
        private void barShowColumnTotals_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            RefreshAppointmentsData((DateTime)barStartDate.EditValue, (DateTime)barEndDate.EditValue);
        }

        private void barShowRowTotals_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            RefreshAppointmentsData((DateTime)barStartDate.EditValue, (DateTime)barEndDate.EditValue);
        }

        private void barHelp_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // The help file opens first at its table of contents, and then at the resource
                // utilization topic.
                Help.ShowHelp(this, Globals.Gl.HelpProviderStatic.HelpNamespace, HelpNavigator.TableOfContents);
                Help.ShowHelp(this, Globals.Gl.HelpProviderStatic.HelpNamespace, HelpNavigator.Topic, "ResourceUtilization.htm");
            }
            catch (Exception ex)
            {
                logger.SetPrompt(false, "");
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, Valrovio.Framework.Diagnostics.LogType.CrashReport);
            }
        }

        private void barClose_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.Close();
        }

        #endregion
    }
}
