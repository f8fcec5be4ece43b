#region

using System;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Valrovio.Framework.Diagnostics;

#endregion

namespace Scheduler
{
    public partial class frmGroup : RibbonForm
    {
        #region - Private Fields -
        bool isInitialLoad = true;

        #endregion

        public frmGroup()
        {
            InitializeComponent();
        }

        private void frmManageUsers_Load(object sender, EventArgs e)
        {
            // Each adapter's InitializeGlobals is called before Fill, so every adapter is prepared
            // before the first query runs.
            resourceTableAdapter.InitializeGlobals();
            resourcepermissionTableAdapter.InitializeGlobals();
            systempermissionTableAdapter.InitializeGlobals();
            groupTableAdapter.InitializeGlobals();
            userTableAdapter.InitializeGlobals();

            // Permission tables are filled before groups. The DataSet has EnforceConstraints off,
            // so fill order does not trip the group relations.
            resourcepermissionTableAdapter.Fill(schedulerDataSet.resourcepermission);
            systempermissionTableAdapter.Fill(schedulerDataSet.systempermission);
            groupTableAdapter.Fill(schedulerDataSet.group);
            resourceTableAdapter.Fill(schedulerDataSet.resource);
            userTableAdapter.Fill(schedulerDataSet.user);

            ribbon.ApplicationIcon =  (System.Drawing.Bitmap)Globals.Gl.GetObject("GUI.RIBBONCONTROLICON");
            Icon = (System.Drawing.Icon)Globals.Gl.GetObject("GUI.FORMICON");
        }

        private void barSave_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            VerifySave();
        }

        /// <summary>
        /// This method gets called whenever the user clicks Close or the Save button.  It checks for unsaved changes
        /// and asks the user if they would like to save or reject those changes.  
        /// </summary>
        /// <returns></returns>
        private bool VerifySave()
        {
            try
            {
                // Returns false, meaning stay open, only when validation fails or the user picks
                // Cancel. No changes, Yes, No, and any exception all return true.
                if (Validate())
                {
                    //stop current editing
                    groupBindingSource.EndEdit();

                    //check if any changes were made
                    DataTable groupchanges = schedulerDataSet.group.GetChanges();
                    // Permission tables are checked as well as groups, so edits made only in a
                    // detail level still trigger the prompt.
                    DataTable resourcepermissionchanges = schedulerDataSet.resourcepermission.GetChanges();
                    DataTable systempermissionchanges = schedulerDataSet.systempermission.GetChanges();
                    if (groupchanges != null || resourcepermissionchanges != null || systempermissionchanges != null)
                    {
                        DialogResult result =
                    XtraMessageBox.Show("You have made changes to one or more records.  " +
                                   "Would you like to save the changes?", "Save Changes", MessageBoxButtons.YesNoCancel);
                        if (result == DialogResult.Yes)
                        {
                            return Save();
                        }
                        else if (result == DialogResult.No)
                        {
                            // All three tables are rolled back on No, so no pending changes
                            // stay in the DataSet.
                            schedulerDataSet.group.RejectChanges();
                            schedulerDataSet.resourcepermission.RejectChanges();
                            schedulerDataSet.systempermission.RejectChanges();
                            return true;
                        }
                        else
                            return false;
                    }
                }
                else
                    return false;
            }
            catch
            {
                ;
            }
            return true;
        }

        private bool Save()
        {
            try
            {
                Validate();

                // All three binding sources are ended, so edits still open in a detail row reach
                // the DataSet before GetChanges looks at it.
                groupBindingSource.EndEdit();
                resourcepermissionBindingSource.EndEdit();
                systempermissionBindingSource.EndEdit();

                SchedulerDataSet.groupDataTable groupTable =
                   (SchedulerDataSet.groupDataTable)schedulerDataSet.group.GetChanges();
                SchedulerDataSet.resourcepermissionDataTable resourcepermissionTable =
                   (SchedulerDataSet.resourcepermissionDataTable)schedulerDataSet.resourcepermission.GetChanges();
                SchedulerDataSet.systempermissionDataTable systempermissionTable =
                   (SchedulerDataSet.systempermissionDataTable)schedulerDataSet.systempermission.GetChanges();

                // Every Update call receives the whole table, not the GetChanges copy. The copy
                // only tells whether there is anything to send. Groups are written before their
                // permission rows so new group rows are saved first.
                if (groupTable != null)
                {
                    groupTableAdapter.Update(schedulerDataSet.group);
                }

                if (resourcepermissionTable != null)
                {
                    resourcepermissionTableAdapter.Update(schedulerDataSet.resourcepermission);
                }

                if (systempermissionTable != null)
                {
                    systempermissionTableAdapter.Update(schedulerDataSet.systempermission);
                }

                gridControlManageGroups.RefreshDataSource();
            }
            catch (Exception ex)
            {
                // Database errors can carry several lines. Only the first line is compared with
                // the unique-index text, so a change to the index name or the server's wording
                // makes this check fall through to the raw message. When it matches, the pending
                // resource permission row is cancelled before the message is shown.
                string message = ex.Message;
                if (ex.Message.Contains("\r"))
                {
                    message = ex.Message.Substring(0, ex.Message.IndexOf('\r'));
                    if (message == "Cannot insert duplicate key row in object 'dbo.resourcepermission' with unique index 'IX_resourcepermission'.")
                    {
                        message = "Resource permissions for the selected resource have already been defined for this group." +
                            "\nPlease select a different resource or go to the existing record of this resource " +
                                  "\nto set its resource permissions for the current group. Your changes will be discarded.";
                        gridViewResourcePermission.HideEditor();
                        gridViewResourcePermission.CancelUpdateCurrentRow();
                    }
                }
                // Something went wrong.
                XtraMessageBox.Show(message, Globals.Gl.Get("APP.TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        private void barAdd_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Validate();
            gridViewGroup.AddNewRow();
        }

        /// <summary>
        /// This method removes the selected rows of the focused view from the dataset
        /// </summary>
        private void DeleteRows()
        {
            // Deletes from whichever level has focus, so the selected rows may be resource
            // permissions rather than groups.
            if (DevExpress.XtraEditors.XtraMessageBox.Show("Are you sure you want to delete the selected row(s)? You will not be able to undo this delete.", "ScheduFlow", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                ((ColumnView)gridControlManageGroups.FocusedView).DeleteSelectedRows();
            }
        }

        /// <summary>
        /// This method is called whenever the user clicks the delete button.  It deletes the selected rows
        /// of the focused view and saves the changes.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barDeleteUser_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The delete is saved right away. This writes any other pending edits too, without the
            // save prompt.
            DeleteRows();
            this.Save();
        }

        #region master row expanding stuff

        /// <summary>
        /// prevent expanding the permissions of the selected group if it is a builtin group
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridViewGroup_MasterRowExpanding(object sender, MasterRowCanExpandEventArgs e)
        {
            // group_builtin may be null or DBNull on a new row. The null and DBNull checks skip
            // both, so only a true value blocks the expand. Because the permission levels are
            // reached only by expanding, this is what keeps built-in groups' permissions from
            // being edited here.
            if (this.gridViewGroup.GetRowCellValue(e.RowHandle, "group_builtin") != null && this.gridViewGroup.GetRowCellValue(e.RowHandle, "group_builtin") != DBNull.Value && Convert.ToBoolean(this.gridViewGroup.GetRowCellValue(e.RowHandle, "group_builtin")))
            {
                barStatus.Caption = "Builtin groups cannot be modified. Only user defined groups can be modified.";
                e.Allow = false;
            }
        }

        private void gridViewGroup_MasterRowExpanded(object sender, CustomMasterRowEventArgs e)
        {
            // Picks the card view by its position in Views. The main view comes first, because the
            // designer sets MainView before it fills ViewCollection (card view, group view,
            // resource view), so the card view is at index 1. The name check stops a reordered
            // collection from being treated as the card view. A group with no system permission
            // row gets one added when it is expanded, so the card always has something to edit.
            DevExpress.XtraGrid.Views.Card.CardView systemPermissionView = gridControlManageGroups.Views[1] as DevExpress.XtraGrid.Views.Card.CardView;
            if (systemPermissionView != null && systemPermissionView.Name == "cardViewSystemPermission" && systemPermissionView.RowCount == 0)
            {
                systemPermissionView.AddNewRow();
            }
        }

        #endregion

        private void barClose_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The form closes only when VerifySave allows it, so Cancel keeps it open.
            if (VerifySave())
                Close();
        }

        private void barHelp_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                Help.ShowHelp(this, Globals.Gl.HelpProviderStatic.HelpNamespace, HelpNavigator.TableOfContents);
                // The table of contents is opened first and then the Group topic. A failure in
                // either is only logged as a warning.
                Help.ShowHelp(this, Globals.Gl.HelpProviderStatic.HelpNamespace, HelpNavigator.Topic, "Group.htm");
            }
            catch (Exception ex)
            {
                Logger.PostToEventLog(EventLogEntryType.Warning, ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message);
            }
        }

        private void gridViewResourcePermission_InvalidRowException(object sender, InvalidRowExceptionEventArgs e)
        {
        }

        #region Allow Resource permissions fix

        /// <summary>
        /// Keeps the per-resource flags consistent while a cell is being edited. Turning Edit or
        /// Delete on also turns View on, and turning View off clears Edit and Delete. Create,
        /// Conflicts and Reassign are not tied to View here, so a row can keep them with View off.
        /// </summary>
        private void gridViewResourcePermission_CellValueChanging(object sender, CellValueChangedEventArgs e)
        {
            GridView view = sender as GridView;
            if (e.Column.FieldName == "resourcepermission_allowedit")
            {
                if (Convert.ToBoolean(e.Value))
                    view.SetRowCellValue(e.RowHandle, "resourcepermission_allowview", true);
            }
            else if (e.Column.FieldName == "resourcepermission_allowview")
            {
                if (!Convert.ToBoolean(e.Value))
                {
                    view.SetRowCellValue(e.RowHandle, "resourcepermission_allowedit", false);
                    view.SetRowCellValue(e.RowHandle, "resourcepermission_allowdelete", false);
                }

            }
            else if (e.Column.FieldName == "resourcepermission_allowdelete")
            {
                if (Convert.ToBoolean(e.Value))
                    view.SetRowCellValue(e.RowHandle, "resourcepermission_allowview", true);
            }
        }

        /// <summary>
        /// Applies the same rules to the client permissions: Edit or Delete Clients forces View
        /// Clients on, and clearing View Clients clears Edit and Delete Clients. Create Clients is
        /// left independent.
        /// </summary>
        private void cardViewSystemPermission_CellValueChanging(object sender, CellValueChangedEventArgs e)
        {
            DevExpress.XtraGrid.Views.Card.CardView view = sender as DevExpress.XtraGrid.Views.Card.CardView;
            if (e.Column.FieldName == "systempermission_editclients")
            {
                if (Convert.ToBoolean(e.Value))
                    view.SetRowCellValue(e.RowHandle, "systempermission_viewclients", true);
            }
            else if (e.Column.FieldName == "systempermission_viewclients")
            {
                if (!Convert.ToBoolean(e.Value))
                {
                    view.SetRowCellValue(e.RowHandle, "systempermission_editclients", false);
                    view.SetRowCellValue(e.RowHandle, "systempermission_deleteclients", false);
                }

            }
            else if (e.Column.FieldName == "systempermission_deleteclients")
            {
                if (Convert.ToBoolean(e.Value))
                    view.SetRowCellValue(e.RowHandle, "systempermission_viewclients", true);
            }
        }

        #endregion

        /// <summary>
        /// The navigator is shared by all levels. Each view's GotFocus sets Append and Remove
        /// visibility, so whichever level took focus last controls them. The card view hides both
        /// buttons because a group keeps a single system permission row.
        /// </summary>
        private void gridViewResourcePermission_GotFocus(object sender, EventArgs e)
        {
            //show the new row and remove buttons on the resource permission grid
            gridControlManageGroups.EmbeddedNavigator.Buttons.Append.Visible = true;
            gridControlManageGroups.EmbeddedNavigator.Buttons.Remove.Visible = true;
        }

        private void gridViewGroup_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            // Shows a message only. The row is held back by ValidateRow, not by this handler.
            if (e.Column.FieldName == "group_name" && string.IsNullOrEmpty(Convert.ToString(e.Value)))
            {
                XtraMessageBox.Show("Group name cannot be empty");
                return;
            }

        }

        private void gridViewGroup_ValidateRow(object sender, ValidateRowEventArgs e)
        {
            GridView view = (GridView)sender;
            // ToString is called straight on the cell value. A DBNull name gives an empty string
            // and fails validation, while a plain null would throw.
            if (string.IsNullOrEmpty(view.GetRowCellValue(e.RowHandle, "group_name").ToString()))
            {
                string errorText = "'Group Name' cannot be empty";
                e.Valid = false;
                view.SetColumnError(view.Columns["group_name"], errorText);
                e.ErrorText = "'Group Name' cannot be empty.";
            }
        }
        private void cardViewSystemPermission_GotFocus(object sender, EventArgs e)
        {
            gridControlManageGroups.EmbeddedNavigator.Buttons.Append.Visible = false;
            gridControlManageGroups.EmbeddedNavigator.Buttons.Remove.Visible = false;
        }
        private void gridControlManageGroups_EmbeddedNavigator_ButtonClick(object sender, DevExpress.XtraEditors.NavigatorButtonClickEventArgs e)
        {
            if (e.Button.ButtonType == DevExpress.XtraEditors.NavigatorButtonType.Append && gridControlManageGroups.FocusedView == gridViewGroup)
            {
                groupBindingSource.AddNew();
                e.Handled = true;
                return;
            }
        }

        private void gridViewGroup_GotFocus(object sender, EventArgs e)
        {
            //show the new row and remove buttons on the group grid
            gridControlManageGroups.EmbeddedNavigator.Buttons.Append.Visible = true;
            gridControlManageGroups.EmbeddedNavigator.Buttons.Remove.Visible = true;
        }
    }
}
