/*
 * Loads the scheduler's lookup tables and appointments from SQL Server into the main form and
 * keeps them current. RefreshAdapters is the entry point: it sets the shared _bDataLoading flag so
 * only one load runs at a time, then either starts the async variant or calls
 * CheckUpdatesAndProcess and ProcessPostRefresh directly. CheckUpdatesAndProcess asks
 * CheckForUpdates which tables changed and reloads only those, doing control and storage work on
 * the UI thread through Invoke. Appointments are filled into a separate cached dataset under a
 * lock. Connection-related SQL errors lead to reconnection, and the loading flag is cleared in a
 * finally block. The Invoke* helpers let single UI calls be made from any thread.
 */
using DevExpress.Utils;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using DevExpress.Xpo.Metadata;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.Drawing;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraScheduler.UI;
using Valrovio.Framework;
using Valrovio.Framework.Database;
using Valrovio.Framework.Diagnostics;
using Valrovio.VisualFramework;
using Valrovio.VisualFramework.Components;
using Scheduler.Properties;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Logger = Valrovio.Framework.Diagnostics.Logger;

namespace Scheduler
{
    public partial class frmMain
    {
        #region Databinding

        /// <summary>
        /// Checks for updates to our internal database tables. Has these been changed by someone else on the network.
        /// </summary>
        private void CheckUpdatesAndProcess(string AdapterName, bool bForceLoadRegardlessOfUpdates, bool bRefreshSchedulerStorage)
        {
            try
            {
                // A fresh table is created on every call. When the load is forced the table stays
                // empty, and the || checks below short-circuit before any key is read.
                hashTableUpdateResults = new Hashtable();

                if (!bForceLoadRegardlessOfUpdates)
                    hashTableUpdateResults = (Hashtable)CheckForUpdates();

                // CheckForUpdates is expected to return a bool under "UpdatesOccurred" and an int
                // count under each table name and each "<table>_delete" key. A missing key yields
                // null, the unboxing cast throws, and the general catch below handles it.
                if (bForceLoadRegardlessOfUpdates || (bool)hashTableUpdateResults["UpdatesOccurred"])
                {
                    InvokePostStatus("Retrieving Data...", Resources.gear_run);

                    // A null or empty AdapterName considers every table, while a name restricts
                    // the pass to that one table. For example, AdapterName "label" with label = 0
                    // and label_delete = 2 runs only RefreshLabelData. Lookup tables are reloaded
                    // before appointments.
                    if (string.IsNullOrEmpty(AdapterName) || AdapterName == "resource")
                        if (bForceLoadRegardlessOfUpdates || (int)hashTableUpdateResults["resource"] > 0 || (int)hashTableUpdateResults["resource_delete"] > 0)
                            RefreshResourceData();

                    if (string.IsNullOrEmpty(AdapterName) || AdapterName == "client")
                        if (bForceLoadRegardlessOfUpdates || (int)hashTableUpdateResults["client"] > 0 || (int)hashTableUpdateResults["client_delete"] > 0)
                            RefreshClientsData();

                    if (string.IsNullOrEmpty(AdapterName) || AdapterName == "dragdropappointments")
                        if (bForceLoadRegardlessOfUpdates || (int)hashTableUpdateResults["dragdropappointments"] > 0 || (int)hashTableUpdateResults["dragdropappointments_delete"] > 0)
                            RefreshDragDropAppointmentsData();

                    if (string.IsNullOrEmpty(AdapterName) || AdapterName == "status")
                        if (bForceLoadRegardlessOfUpdates || (int)hashTableUpdateResults["status"] > 0 || (int)hashTableUpdateResults["status_delete"] > 0)
                            RefreshStatusData();

                    if (string.IsNullOrEmpty(AdapterName) || AdapterName == "label")
                        if (bForceLoadRegardlessOfUpdates || (int)hashTableUpdateResults["label"] > 0 || (int)hashTableUpdateResults["label_delete"] > 0)
                            RefreshLabelData();

                    if (string.IsNullOrEmpty(AdapterName) || AdapterName == "appointment")
                    {
                        if (bForceLoadRegardlessOfUpdates || (int)hashTableUpdateResults["appointment"] > 0 || (int)hashTableUpdateResults["appointment_delete"] > 0)
                        {
                            // The stopwatch measures only the database fill into the cached
                            // dataset, not the later push into scheduler storage.
                            _refreshsw = Stopwatch.StartNew();
                            RefreshCachedAppointmentsData();
                            long ms = _refreshsw.ElapsedMilliseconds;
                            int count;
                            // The row count is read under a lock on the dataset so it is not taken
                            // while another thread changes the table.
                            lock (_cachedAppointmentsDataSet)
                            {
                                count = _cachedAppointmentsDataSet.appointment.Count;
                            }
                            // Skipping a zero elapsed time keeps the records/sec figure from
                            // becoming infinite. For example, 1500 rows in 3000 ms gives 1500 /
                            // 3000 * 1000 = 500 records/sec, and a 90-day interval shows as 90 /
                            // 30 = 3 months.
                            if (ms != 0)
                            {
                                TimeSpan dur = _cachedinterval.Duration;
                                string report = string.Format("Time Completed: {0}\nRecord Count: {1}\nLoad Time: {2} sec(s)\nInterval Start: {3}\nInterval End: {4}\nRecords/sec: {5}\nInterval Length: {6} / {7} months",
                                    DateTime.Now, count, Math.Round(ms / 1000.0, 4), _cachedinterval.Start, _cachedinterval.End, ((double)count / (double)ms) * 1000, dur.ToString(), Math.Round((dur.TotalDays / 30.0), 2));
                                SetBarDataChangesStats(report);
                            }

                            // The cached rows reach scheduler storage only when the caller asks
                            // for it. The timer path passes true.
                            if (bRefreshSchedulerStorage)
                                InvokeRefreshSchedulerStorageAppointments();
                            // These steps touch form controls, so they run synchronously on the UI
                            // thread before this method continues.
                            MethodInvoker methodInvoker = new MethodInvoker(() =>
                            {
                                ResetFetchInterval();
                                barDataChanges.Caption = string.Format("Last Refreshed {0}. Updates Found.", DateTime.Now.ToString());
                                LockForm(false);
                            });
                            Invoke(methodInvoker);
                        }
                        else
                        {
                            // Appointments were in scope but had no changes, so only the caption
                            // is updated and the form is unlocked.
                            MethodInvoker methodInvoker = new MethodInvoker(() =>
                            {
                                barDataChanges.Caption = string.Format("Last Refreshed {0}. No Updated Appointments Found.", DateTime.Now.ToString());
                                LockForm(false);
                            });
                            Invoke(methodInvoker);
                        }
                    }
                }

                // This line is also reached when no updates were found at all, so the status
                // returns to Ready in both cases.
                InvokePostStatus("Ready", Resources.bullet_ball_glass_green);
            }
            catch (SqlException sqlException)
            {
                // The flag is cleared here at once. The finally block clears it again on the UI
                // thread.
                _bDataLoading = false;
                StringBuilder sbErrorMessage = new StringBuilder(1000);
                bool bConnectionRelatedError = false;

                // Every error in the collection is appended to the log text. A single
                // connection-related number is enough to take the reconnect path.
                for (int nError = 0; nError < sqlException.Errors.Count; nError++)
                {
                    sbErrorMessage.AppendFormat("Message: {0} Number: {1}", sqlException.Errors[nError].Message, sqlException.Errors[nError].Number);
                    if (IsConnectionRelatedSqlErrorNumber(sqlException.Errors[nError].Number))
                        bConnectionRelatedError = true;
                }
                Logger.PostToEventLog(EventLogEntryType.Error, sbErrorMessage.ToString());
                if (bConnectionRelatedError)
                {
                    // The status update and reconnection both run on the UI thread, in that order.
                    Invoke(new MethodInvoker(() =>
                    {
                        PostStatus("Failed to retrieve data due to connection issues.", Resources.bullet_ball_glass_red);
                        ReestablishConnection(sqlException);
                    }));
                }
                else
                {
                    // A SQL error with no connection-related number still reports a failure to the
                    // connection manager.
                    InvokePostStatus("Failed to retrieve data. There was an error in the application.", Resources.bullet_ball_glass_red);
                    connectionManager1.NotifyConnectionFailure();
                }
            }
            catch (Exception ex)
            {
                // Any other exception is logged and shown in the status bar, but no reconnection
                // is attempted.
                Logger.PostToEventLog(EventLogEntryType.Error, ex);
                InvokePostStatus("Failed to retrieve data. There was an error in the application.", Resources.bullet_ball_glass_red);
            }
            finally
            {
                // Runs after both success and failure, so a later RefreshAdapters call is not
                // locked out by a stale _bDataLoading flag.
                MethodInvoker methodInvoker = new MethodInvoker(() =>
                {
                    _bDataLoading = false;
                    Cursor = Cursors.Default;
                    StopProgress(true);
                });
                Invoke(methodInvoker);
            }
        }
        /// <summary>
        /// Returns true only for the six listed error numbers. For example, -2 gives true, while an
        /// unlisted number such as 50000 gives false.
        /// </summary>
        private bool IsConnectionRelatedSqlErrorNumber(int errorNumber)
        {
            const int timeoutExpired = -2;
            const int connectionTerminated = 121;
            const int connectionInitFailed = 1231;
            const int connectionEncryptionError = 1232;
            const int connectionClosed = 258;
            const int connectionStatistics = 1236;
            switch (errorNumber)
            {
                case timeoutExpired:
                case connectionTerminated:
                case connectionInitFailed:
                case connectionEncryptionError:
                case connectionClosed:
                case connectionStatistics:
                    return true;
            }
            return false;
        }

        /// <summary>
        /// A tick does nothing while one or more appointments are selected. Otherwise it starts an
        /// unforced asynchronous refresh of all tables that also refreshes scheduler storage.
        /// </summary>
        private void timerRefreshData_Tick(object sender, EventArgs e)
        {
            if (schedulerControl.SelectedAppointments.Count == 0)
                RefreshAdapters("", false, true, true);
        }
        private void SetBarDataChangesStats(string stats)
        {
            // Each call builds a new tooltip, replacing the previous statistics rather than adding
            // to them.
            SuperToolTip superToolTip = new SuperToolTip();
            superToolTip.Items.AddTitle("Last data statistics if updates where found");
            superToolTip.Items.Add(stats);
            barDataChanges.SuperTip = superToolTip;
        }
        private void ClearSchedulerDataSet()
        {
            // Only the appointment table of the bound dataset is cleared. The status, label and
            // resource tables are left as they are.
            schedulerDataSet.appointment.Clear();
        }
        /// <summary>
        /// Runs ClearSchedulerDataSet on the UI thread, marshalling synchronously when called from
        /// another thread. Exceptions are logged and not rethrown, so callers cannot tell whether
        /// the call failed. The helpers below follow the same pattern.
        /// </summary>
        private void InvokeClearSchedulerDataSet()
        {
            try
            {
                if (InvokeRequired)
                {
                    Invoke(new MethodInvoker(() =>
                    {
                        ClearSchedulerDataSet();
                    }));
                }
                else
                {
                    ClearSchedulerDataSet();
                }
            }
            catch (Exception ex)
            {
                logger.SetPrompt(false, "");
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, LogType.Error, EventType.Error);
            }
        }
        /// <summary>
        /// Marshals RefreshSchedulerControl to the UI thread. Failures are logged and swallowed.
        /// </summary>
        private void InvokeRefreshSchedulerControl()
        {
            try
            {
                if (InvokeRequired)
                {
                    Invoke(new MethodInvoker(() =>
                    {
                        RefreshSchedulerControl();
                    }));
                }
                else
                {
                    RefreshSchedulerControl();
                }
            }
            catch (Exception ex)
            {
                logger.SetPrompt(false, "");
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, LogType.Error, EventType.Error);
            }
        }
        /// <summary>
        /// Each BeginUpdate must be matched by an EndUpdate, or the control stays suspended.
        /// RefreshResourceData pairs this call with InvokeEndUpdateSchedulerControl in its finally
        /// block.
        /// </summary>
        private void InvokeBeginUpdateSchedulerControl()
        {
            try
            {
                if (InvokeRequired)
                {
                    Invoke(new MethodInvoker(() =>
                    {
                        schedulerControl.BeginUpdate();
                    }));
                }
                else
                {
                    schedulerControl.BeginUpdate();
                }
            }
            catch (Exception ex)
            {
                logger.SetPrompt(false, "");
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, LogType.Error, EventType.Error);
            }
        }
        /// <summary>
        /// Closes an update opened by InvokeBeginUpdateSchedulerControl. Call it from finally so it
        /// runs even after a failed load.
        /// </summary>
        private void InvokeEndUpdateSchedulerControl()
        {
            try
            {
                if (InvokeRequired)
                {
                    Invoke(new MethodInvoker(() =>
                    {
                        schedulerControl.EndUpdate();
                    }));
                }
                else
                {
                    schedulerControl.EndUpdate();
                }
            }
            catch (Exception ex)
            {
                logger.SetPrompt(false, "");
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, LogType.Error, EventType.Error);
            }
        }
        /// <summary>
        /// Suspends scheduler storage notifications. It must be paired with
        /// InvokeEndUpdateSchedulerStorage.
        /// </summary>
        private void InvokeBeginUpdateSchedulerStorage()
        {
            try
            {
                if (InvokeRequired)
                {
                    Invoke(new MethodInvoker(() =>
                    {
                        schedulerStorage.BeginUpdate();
                    }));
                }
                else
                {
                    schedulerStorage.BeginUpdate();
                }
            }
            catch (Exception ex)
            {
                logger.SetPrompt(false, "");
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, LogType.Error, EventType.Error);
            }
        }
        /// <summary>
        /// Ends a storage update. RefreshStatusData calls this from its finally block after opening
        /// the update inside its own Invoke.
        /// </summary>
        private void InvokeEndUpdateSchedulerStorage()
        {
            try
            {
                if (InvokeRequired)
                {
                    Invoke(new MethodInvoker(() =>
                    {
                        schedulerStorage.EndUpdate();
                    }));
                }
                else
                {
                    schedulerStorage.EndUpdate();
                }
            }
            catch (Exception ex)
            {
                logger.SetPrompt(false, "");
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, LogType.Error, EventType.Error);
            }
        }
        /// <summary>
        /// Pushes the cached appointments into scheduler storage on the UI thread.
        /// CheckUpdatesAndProcess calls it when bRefreshSchedulerStorage is true.
        /// </summary>
        private void InvokeRefreshSchedulerStorageAppointments()
        {
            try
            {
                if (InvokeRequired)
                {
                    Invoke(new MethodInvoker(() =>
                    {
                        RefreshSchedulerStorageAppointments();
                    }));
                }
                else
                {
                    RefreshSchedulerStorageAppointments();
                }
            }
            catch (Exception ex)
            {
                logger.SetPrompt(false, "");
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, LogType.Error, EventType.Error);
            }
        }
        /// <summary>
        /// Sets the form's busy cursor from any thread. Failures are logged only.
        /// </summary>
        private void InvokeSetCursorToAppStarting()
        {
            try
            {
                if (InvokeRequired)
                {
                    Invoke(new MethodInvoker(() =>
                    {
                        Cursor = Cursors.AppStarting;
                    }));
                }
                else
                {
                    Cursor = Cursors.AppStarting;
                }
            }
            catch (Exception ex)
            {
                logger.SetPrompt(false, "");
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, LogType.Error, EventType.Error);
            }
        }
        /// <summary>
        /// Unlike the other helpers, this one pumps pending messages with Application.DoEvents on
        /// the calling thread after the cursor is reset.
        /// </summary>
        private void InvokeSetCursorToDefault()
        {
            try
            {
                if (InvokeRequired)
                {
                    Invoke(new MethodInvoker(() =>
                    {
                        Cursor = Cursors.Default;
                    }));
                }
                else
                {
                    Cursor = Cursors.Default;
                }
                Application.DoEvents();
            }
            catch (Exception ex)
            {
                logger.SetPrompt(false, "");
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, LogType.Error, EventType.Error);
            }
        }
        /// <summary>
        /// Entry point for all reloads. If a load is already running, the call returns at once, so
        /// overlapping timer ticks or user requests are dropped rather than queued.
        /// </summary>
        private void RefreshAdapters(string AdapterName, bool bForceRefresh, bool loadAsynchronously, bool refreshSchedulerStorageAppointments)
        {
            if (_bDataLoading) return;

            try
            {
                // Only AdapterName is passed to the async path. The force and storage options
                // travel in these fields, so they must be set before the load starts.
                _bRefreshSchedulerStorageAppointments = refreshSchedulerStorageAppointments;
                _bForceRefresh = bForceRefresh;
                // The flag is set before any work begins. It is cleared by
                // CheckUpdatesAndProcess's catch and finally blocks, or by the catch below.
                _bDataLoading = true;
                Cursor = Cursors.AppStarting;

                PostStatus("Checking for updates...", Resources.gear_run);
                StartProgress();

                if (loadAsynchronously)
                {
                    CheckUpdatesAndProcessAsync(AdapterName);
                }
                else
                {
                    // On the synchronous path the work runs on the calling thread. Invoke inside
                    // CheckUpdatesAndProcess runs inline when that is already the UI thread.
                    CheckUpdatesAndProcess(AdapterName, _bForceRefresh, _bRefreshSchedulerStorageAppointments);
                    ProcessPostRefresh();
                }
            }
            catch (Exception ex)
            {
                // Clears the flag when starting the load fails, so later refreshes are not
                // blocked.
                _bDataLoading = false;
                Logger.PostToEventLog(EventLogEntryType.Error, ex);
            }
        }
        /// <summary>
        /// Delegates straight to RefreshClientsData, which rebuilds the whole client lookup source.
        /// </summary>
        private void RefreshClientDropdownSearch()
        {
            RefreshClientsData();
        }
        private void RefreshClientsData()
        {
            // The whole rebuild runs on the UI thread, and every exception is caught inside it.
            Invoke(new MethodInvoker(() =>
            {
                try
                {
                    // This replaces the process-wide default XPO data layer, which the new Session
                    // uses. SchemaAlreadyExists tells XPO to use the existing tables without
                    // creating schema.
                    XpoDefault.DataLayer = new SimpleDataLayer(new MSSqlConnectionProvider(sqlconn, AutoCreateOption.SchemaAlreadyExists));
                    Session session = new Session();

                    XPClassInfo ci = session.GetClassInfo(typeof(ClientSearchItem));
                    // A server-mode source lets the grid lookup query clients on demand. The fixed
                    // filter keeps only rows whose Inactive column is 0.
                    xpServerCollectionSourceClients = new XPServerCollectionSource(session, ci);
                    xpServerCollectionSourceClients.FixedFilterString = "[Inactive] = 0";
                    // Server-side failures during lookup queries go to ReestablishConnection
                    // through the handler below.
                    xpServerCollectionSourceClients.ServerExceptionThrown += new ServerExceptionThrownEventHandler(xpServerCollectionSourceClients_ServerExceptionThrown);
                    repositoryItemGridLookUpSearch.DataSource = xpServerCollectionSourceClients;
                    repositoryItemGridLookUpEditSearchView.RefreshData();
                }
                catch (Exception ex)
                {
                    // Failures are logged as a warning locally and as an error to the web and
                    // event logs, then swallowed, so the old data source stays bound.
                    logger.SetPrompt(false, "");
                    logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, LogType.Error, EventType.Warning);
                    Logger.PostToWebAndEventLog(EventLogEntryType.Error, ex);
                }
            }));
        }
        private void RefreshDragDropAppointmentsData()
        {
            // Fills the drag-and-drop appointment list on the UI thread. Exceptions propagate to
            // CheckUpdatesAndProcess's handlers.
            Invoke(new MethodInvoker(() =>
            {
                dragdropappointmentsTableAdapter.InitializeGlobals();
                dragdropappointmentsTableAdapter.Fill(dsDragDropAppointments.dragdropappointments);
            }));
        }
        private void RefreshStatusData()
        {
            try
            {
                // Storage updates are suspended inside the UI-thread call and resumed by the
                // finally block. EndUpdate therefore runs even if the fill throws.
                Invoke(new MethodInvoker(() =>
                {
                    schedulerStorage.BeginUpdate();
                    schedulerStorage.Appointments.Statuses.Clear();
                    statusTableAdapter.InitializeGlobals();
                    statusTableAdapter.Fill(schedulerDataSet.status);
                    foreach (SchedulerDataSet.statusRow rStatus in schedulerDataSet.status)
                    {
                        // Statuses are rebuilt in table row order, and each status_color is read
                        // as a 32-bit ARGB value.
                        schedulerStorage.Appointments.Statuses.Add(new AppointmentStatus(AppointmentStatusType.Custom, Color.FromArgb(rStatus.status_color), rStatus.status_displayname));
                    }
                }));
            }
            finally
            {
                InvokeEndUpdateSchedulerStorage();
            }
        }
        private void RefreshLabelData()
        {
            Invoke(new MethodInvoker(() =>
            {
                try
                {
                    checkedListBoxLabels.BeginUpdate();
                    // The ItemCheck handler is detached while items are cleared, re-added and
                    // re-checked from saved configuration, so it does not fire for those changes.
                    // The finally block reattaches it even if the load fails.
                    checkedListBoxLabels.ItemCheck -= new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(checkedListBoxLabels_ItemCheck);
                    labelTableAdapter.InitializeGlobals();
                    labelTableAdapter.Fill(schedulerDataSet.label);
                    checkedListBoxLabels.Items.Clear();
                    schedulerStorage.Appointments.Labels.Clear();
                    schedulerStorage.Appointments.Labels.Clear();
                    // Labels go to scheduler storage and to the checked list in the same loop, so
                    // both are cleared first and stay in the same order.
                    foreach (SchedulerDataSet.labelRow rLabel in schedulerDataSet.label)
                    {
                        schedulerStorage.Appointments.Labels.Add(new AppointmentLabel(Color.FromArgb(rLabel.label_color), rLabel.label_displayname));
                        checkedListBoxLabels.Items.Add(new CheckedListBoxItem(rLabel.label_displayname));
                    }

                    // Restores the saved checked state onto the new items. The alert below appears
                    // only if nothing ends up checked.
                    xmlcontrolpersistence.getConfiguration(checkedListBoxLabels);
                    if (checkedListBoxLabels.CheckedItems.Count == 0)
                        alertControlNotify.Show(this, "Can't see your appointments?", "This is because you have no labels checked in the labels panel. Check one or more labels for appointments you would like to see.", Resources.pin_blue);
                }
                finally
                {
                    checkedListBoxLabels.ItemCheck += new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(checkedListBoxLabels_ItemCheck);
                    checkedListBoxLabels.EndUpdate();
                }
            }));
        }
        /// <summary>
        /// Loads appointments into a cached dataset. The caller should
        /// have already refreshed labels, statuses, clients, and resources before calling this method.
        /// </summary>
        private void RefreshCachedAppointmentsData()
        {
            try
            {
                appointmenttableadapter.InitializeGlobals();

                // The checked-resource string is inserted as-is into an IN list. For example,
                // "3,7" yields "(a.appointment_resource_id in (3,7) or a.appointment_resource_id
                // is null)". An empty string yields only appointments with no resource.
                string sCheckedResources = GetCheckedResources();
                string sWhereResourceClause = "a.appointment_resource_id is null ";
                if (!string.IsNullOrEmpty(sCheckedResources))
                    sWhereResourceClause = "(a.appointment_resource_id in (" + sCheckedResources + ") or a.appointment_resource_id is null) ";

                // The appointment table is self-joined on appointment_recurrence_id and
                // left-joined to client for display names. The resource clause is repeated in each
                // of the seven OR branches because AND binds tighter than OR, and DISTINCT removes
                // duplicates the self-join produces. Each branch selects certain appointment_type
                // values by overlap with the visible window: start < @visibleend and end >=
                // @visiblestart.
                appointmenttableadapter.DataAdapter.SelectCommand.CommandText = @"SELECT DISTINCT 
                      a.appointment_rangestart, a.appointment_rangeend, a.appointment_recurrence_id, a.appointment_type, a.appointment_id, a.appointment_description, 
                      a.appointment_subject, a.appointment_allday, a.appointment_endtime, a.appointment_label_id, a.appointment_location, a.appointment_recurrenceinfo, 
                      a.appointment_reminderinfo, a.appointment_starttime, a.appointment_guid, a.appointment_status_id, a.appointment_resource_id, a.appointment_client_id ,
                      a.appointment_created_tm, client.client_lastname, client.client_firstname, client.client_homephone, client.client_name
FROM                  appointment AS a LEFT OUTER JOIN
                      appointment AS recurrence ON a.appointment_recurrence_id = recurrence.appointment_recurrence_id 
					  LEFT OUTER JOIN client ON a.appointment_client_id = client.client_id
WHERE     

				     " + sWhereResourceClause + @"
					  AND (a.appointment_type = 0) AND (a.appointment_starttime < @visibleend) AND (a.appointment_endtime >= @visiblestart) 
					  
					  OR
                      " + sWhereResourceClause + @"
					  AND (a.appointment_type = 1) AND (NOT (a.appointment_recurrence_id IS NULL)) AND (a.appointment_rangestart < @visibleend) 
                      AND (a.appointment_rangeend >= @visiblestart) 
					  
					  OR
                      " + sWhereResourceClause + @"
					  AND (a.appointment_type IN (1, 3, 4)) AND (a.appointment_id <> ISNULL(recurrence.appointment_id, 0)) AND 
                      (recurrence.appointment_type IS NULL) 
					  
					  OR
                      " + sWhereResourceClause + @"
					  AND (a.appointment_type IN (3)) AND (a.appointment_starttime < @visibleend) AND (a.appointment_endtime >= @visiblestart) 
                      AND (a.appointment_id <> ISNULL(recurrence.appointment_id, 0)) 
					  
					  OR
                      " + sWhereResourceClause + @"
					  AND (a.appointment_type IN (3, 4)) AND (a.appointment_rangestart < @visibleend) AND 
                      (a.appointment_rangeend >= @visiblestart) AND (a.appointment_id <> ISNULL(recurrence.appointment_id, 0)) AND (recurrence.appointment_type = 1) AND 
                      (recurrence.appointment_rangestart < @visibleend) AND (recurrence.appointment_rangeend >= @visiblestart) 
					  
					  OR
                      " + sWhereResourceClause + @"
					  AND (a.appointment_type = 1) AND (a.appointment_id <> ISNULL(recurrence.appointment_id, 0)) AND 
                      (recurrence.appointment_type IN (3, 4)) AND (recurrence.appointment_starttime < @visibleend) AND (recurrence.appointment_endtime >= @visiblestart) 
					  
					  OR
                      " + sWhereResourceClause + @"
					  AND (a.appointment_type = 1) AND (a.appointment_id <> ISNULL(recurrence.appointment_id, 0)) AND 
                      (recurrence.appointment_type IN (3, 4)) AND (recurrence.appointment_rangestart < @visibleend) AND (recurrence.appointment_rangeend >= @visiblestart)
";
                // The window comes from _cachedinterval. For example, with Jan 1 to Feb 1, an
                // appointment from Jan 31 23:00 to Feb 1 01:00 matches the overlap test.
                appointmenttableadapter.DataAdapter.SelectCommand.Parameters.AddWithValue("visiblestart", _cachedinterval.Start);
                appointmenttableadapter.DataAdapter.SelectCommand.Parameters.AddWithValue("visibleend", _cachedinterval.End);
                // The fill holds lockCachedAppointments, so it cannot run alongside other blocks
                // that lock the same object.
                lock (lockCachedAppointments)
                {
                    appointmenttableadapter.Fill(_cachedAppointmentsDataSet.appointment);
                }
            }
            catch (ConstraintException cex)
            {
                // The constraint error is wrapped with the table so the log can show the offending
                // rows. It is then thrown again so CheckUpdatesAndProcess reports the failure.
                DetailedConstraintException dce = new DetailedConstraintException("error filling table", _cachedAppointmentsDataSet.appointment, cex);
                logger.SetPrompt(false, "");
                logger.Send(cex.Source + "\n" + cex.StackTrace + "\n" + dce.Message, LogType.Error, EventType.Warning);
                Logger.PostToEventLog(EventLogEntryType.Error, dce);
                throw cex;
            }
        }
        /// <summary>
        /// Reload resources only, leave appointments and statuses untouched.
        /// </summary>
        private void RefreshResourceData()
        {
            try
            {
                // Runs on the UI thread. InvokeBeginUpdateSchedulerControl therefore calls
                // BeginUpdate directly, and the finally block ends the update.
                Invoke(new MethodInvoker(() =>
                {
                    resourcetableadapter.InitializeGlobals();
                    // Users with view permission see every active resource. Others see only active
                    // resources their group is allowed to view, matched by Globals.Gl.UserID. In
                    // both queries a null resource_inactive counts as active.
                    if (CheckUserResourcePrivileges("resourcepermission_allowview", 0))
                    {
                        resourcetableadapter.DataAdapter.SelectCommand.CommandText = "SELECT resource_id, resource_color, resource_name FROM resource where isnull(resource_inactive,0) <> 1 order by resource_name";
                    }
                    else
                    {
                        resourcetableadapter.DataAdapter.SelectCommand.CommandText = "SELECT resource_id, resource_color, resource_name FROM [group] INNER JOIN resourcepermission ON [group].group_group_id = resourcepermission.resourcepermission_group_id INNER JOIN [user] ON [group].group_group_id = [user].user_group_id INNER JOIN resource ON resourcepermission.resourcepermission_resource_id = resource.resource_id WHERE (isnull(resource_inactive,0) <> 1) AND (resourcepermission.resourcepermission_allowview = 1) AND ([user].user_user_id = " + Convert.ToString(Globals.Gl.UserID) + ") order by resource_name";
                    }
                    InvokeBeginUpdateSchedulerControl();
                    resourcetableadapter.Fill(this.schedulerDataSet.resource);
                    // Runs after the fill so it works on the new resource rows while control
                    // updates are still suspended.
                    RefreshResourcesOnLoad();
                }));
            }
            finally
            {
                // Ends the control update even if the fill or privilege check throws, keeping
                // BeginUpdate and EndUpdate balanced.
                InvokeEndUpdateSchedulerControl();
                Invoke(new MethodInvoker(() =>
                {
                }));
            }
        }
        #endregion
        #region Event Handlers
        /// <summary>
        /// Raised by the client server-mode source when a query fails. It hands the exception to
        /// the reconnection logic.
        /// </summary>
        void xpServerCollectionSourceClients_ServerExceptionThrown(object sender, DevExpress.Xpo.ServerExceptionThrownEventArgs e)
        {
            ReestablishConnection(e.Exception);
        }
        #endregion
        /// <summary>
        /// Tallies rows of the given table for appointment_type values 0, 1, 3 and 4. Any other
        /// type value is not counted.
        /// </summary>
        private void LogAppointmentDataTableInformation(SchedulerDataSet.appointmentDataTable dataset)
        {
            int tcalendar = 0;
            int tevent = 0;
            int ssingle = 0;
            int sseries = 0;
            foreach (SchedulerDataSet.appointmentRow dr in dataset)
            {
                tcalendar += dr.appointment_type == 0 ? 1 : 0;
                tevent += dr.appointment_type == 1 ? 1 : 0;
                ssingle += dr.appointment_type == 3 ? 1 : 0;
                sseries += dr.appointment_type == 4 ? 1 : 0;
            }
        }
        private void DisableQuickViewRefresh(bool Disable)
        {
            m_bDisableQuickView = Disable;
        }
        /// <summary>
        /// Stops the refresh timer and shows the given reason. A tick already being handled is not
        /// affected.
        /// </summary>
        private void DisableAutoRefresh(string Caption)
        {
            barAutoRefreshStatus.Caption = Caption;
            timerRefreshData.Stop();
        }
        /// <summary>
        /// The caption depends on bAutoRefreshTimerEnabled: when it is true, the stop is reported
        /// as caused by edit mode.
        /// </summary>
        private void DisableAutoRefresh()
        {
            if (!bAutoRefreshTimerEnabled)
                DisableAutoRefresh("Auto Refresh Disabled");
            else
                DisableAutoRefresh("Auto Refresh Disabled: In Edit Mode");
        }
        private void EnableAutoRefresh()
        {
            // The timer starts only when auto refresh is configured, a connection exists and a
            // user is logged in. Otherwise the caption and timer are left unchanged.
            if (bAutoRefreshTimerEnabled && connectionManager1.IsConnected && userLoginManager1.IsLoggedIn)
            {
                barAutoRefreshStatus.Caption = "Auto Refresh Enabled";
                timerRefreshData.Start();
            }
        }
        private void EnableAutoRefreshAndRefreshData()
        {
            // Selection is cleared first because timer ticks do nothing while any appointment is
            // selected. Unlike EnableAutoRefresh, this method does not check connection or login
            // before starting the timer.
            schedulerControl.SelectedAppointments.Clear();
            RefreshAdapters("", false, true, true);
            if (bAutoRefreshTimerEnabled)
            {
                barAutoRefreshStatus.Caption = "Auto Refresh Enabled";
                timerRefreshData.Start();
            }
        }
        private void UpdateAppointmentsData()
        {
            try
            {
                appointmentTableAdapter.InitializeGlobals();
                // Deleted row ids are captured before Update, because a successful Update accepts
                // changes and removes deleted rows from the table. The list is then used to bring
                // the cached dataset in line.
                List<int> deletedRows = GetDeletedAppointmentsFromSchedulerDataSet();
                appointmentTableAdapter.Update(schedulerDataSet.appointment);
                ImportSchedulerDatasetToCachedDataset(deletedRows);
            }
            catch (DBConcurrencyException)
            {
                // On a concurrency conflict both answers discard local edits with RejectChanges.
                // Yes also copies and pastes the appointment as a new one, and both answers then
                // start an unforced async reload.
                if (XtraMessageBox.Show("There has been a conflict while updating this appointment. Another user has modified the same appointment on another computer.\nThose changes have not been refreshed on your computer.\n\nWould you like to preserve your changes by creating a new appointment and keep the the other user's appointment changes?\nYes - I would like to preserve my changes as a new appointment so I can review the differences.\nNo - I would like to discard my changes and keep the existing user's appointment changes.\n\nYou can always reduce conflicts by allowing the system to auto refresh the appointment data more \nfrequently by lowering the 'Database->Auto Refresh' setting in the 'Preferences' form.", Globals.Gl.Get("APP.TITLE"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    schedulerDataSet.appointment.RejectChanges();
                    CopyAppointment();
                    PasteAppointment();
                    RefreshAdapters("", false, true, true);
                }
                else
                {
                    schedulerDataSet.appointment.RejectChanges();
                    RefreshAdapters("", false, true, true);
                }
            }
            catch (System.Exception ex)
            {
                logger.SetPrompt(false, "");
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, LogType.Error, EventType.Error);

                // Other failures are logged, then the user is prompted. Yes retries the whole
                // update recursively, and each new failure prompts again. No starts reconnection.
                if (Valrovio.VisualFramework.Components.ConnectionManager.PromptConnectionFailed() == System.Windows.Forms.DialogResult.Yes)
                    UpdateAppointmentsData();
                else
                    ReestablishConnection(ex);
            }
        }
        private SchedulerDataSet.appointmentRow FindCachedAppointmentByGuid(Guid appointmentguid)
        {
            // Linear scan of the cached appointments that skips rows with a null guid. It returns
            // the first matching row, or null if none matches.
            foreach (SchedulerDataSet.appointmentRow row in _cachedAppointmentsDataSet.appointment.Rows)
            {
                if (!row.Isappointment_guidNull() && row.appointment_guid == appointmentguid)
                    return row;
            }
            return null;
        }
    }
}
