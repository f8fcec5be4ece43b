/*
 * Provides a base upgrade-plan form: subclasses fill and persist its data through GetData and
 * SaveData, and it wires a vertical grid, an optional table grid, a search dropdown and a
 * change-tracking list together. The Show and ShowDialog variants call GetData and subscribe to
 * the change-tracking list before the window opens; the WithPermission variants first check the
 * view flag. Cell edits snapshot the focused record so one record can be restored, while the
 * change-tracking list undoes everything at once. Constructors optionally fill the image slider
 * with images downloaded over the network, and the Shown event jumps to a record or starts a new
 * one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Net.NetworkInformation;

using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Repository;

using Valrovio.Domain.Abstract;
using Valrovio.VisualFramework.Controls;
using Valrovio.VisualFramework.Components;
using Valrovio.Framework.Configuration;
using System.Linq;

using Valrovio.Domain.Collections;
using Valrovio.Domain.Models;


namespace Valrovio.VisualFramework.Forms
{
	public abstract partial class frmUpgradePlan : DevExpress.XtraEditors.XtraForm
	{
		#region "Protected Methods"
		protected abstract void GetData();
		protected abstract void SaveData();
		#endregion

		#region "Private Members"
		/// <summary>
		/// Set only by the AddRecord constructors; when true, frmData_Shown starts a new record as
		/// soon as the form appears.
		/// </summary>
		bool m_bAddRecord = false;
		IGlobalConfiguration gl;
		/// <summary>
		/// All permission flags start true, so constructors without permission arguments grant
		/// create, view, edit and delete.
		/// </summary>
		bool m_bCreate = true;
		bool m_bView = true;
		bool m_bEdit = true;
		bool m_bDelete = true;

		// Change tracking members.
		private IChangeTrackingBindingList _bindingdata;

		/// <summary>
		/// Snapshot of the focused vertical-grid record taken before its first change, used by
		/// CancelCurrentRecord; null means there is nothing to restore for the current record.
		/// </summary>
		private IBaseEntity _originalsclone = null;
		#endregion

		#region "Public Properties"
		public bool IsAddRecord
		{
			get
			{
				return m_bAddRecord;
			}
		}

		public Valrovio.Domain.Collections.FieldCollection Fields { get; set; }

		/// <summary>
		/// Must be assigned before any Show or ShowDialog call returns from GetData, because those
		/// calls subscribe to its events right after GetData and would throw on null.
		/// </summary>
		public IChangeTrackingBindingList BindingData
		{
			get
			{
				return _bindingdata;
			}
			set
			{
				_bindingdata = value;
			}
		}

		[Category("Valrovio Customizations")]
		[Description("Binding Source that manages data on this form with data service. Ex. ChangeTrackingList")]
		public BindingSource FormBindingSource { get; set; }

		public object FindValue { get; set; }

		public object CurrentRow { get; set; }

		[Category("Valrovio Customizations")]
		[Description("Captioning that controls forms adherance to the table being edited.")]
		public string Captioning { get; set; }

		[Category("Valrovio Customizations")]
		[Description("Topic in the help file that will be displayed.")]
		public string HelpTopic { get; set; }

		[Category("Valrovio Customizations")]
		[Description("Captioning plural that controls forms adherance to the table being edited.")]
		public string CaptioningPlural { get; set; }

		[Category("Valrovio Customizations")]
		[Description("BarEditItem of the Search dropdown.")]
		public BarEditItem BarSearch { get; set; }

		[Category("Valrovio Customizations")]
		[Description("Search by unique field. Describes which field in the dropdown is the value member.")]
		public string SearchByField { get; set; }

		[Category("Valrovio Customizations")]
		[Description("Focused Row On New Record. The fieldname of the record to be focused.")]
		public string NewRecordFocusedRowFieldName { get; set; }

		[Category("Valrovio Customizations")]
		[Description("Vertical Grid Validated Control")]
		public Valrovio.VisualFramework.Controls.VGridControlValidated VGridControlValidated { get; set; }

		[Category("Valrovio Customizations")]
		[Description("Grid Validated Control")]
		public Valrovio.VisualFramework.Controls.GridControlValidated GridControlValidated { get; set; }


		/// <summary>
		/// Assumes GridControlValidated is set and its first view is a GridView; callers check
		/// GridControlValidated for null before using this.
		/// </summary>
		private DevExpress.XtraGrid.Views.Grid.GridView GridView
		{
			get
			{
				return (DevExpress.XtraGrid.Views.Grid.GridView)this.GridControlValidated.Views[0];
			}
		}

		[Category("Valrovio Customizations")]
		[Description("Enable Export to CSV File")]
		public bool EnableExportToCSV { get; set; }
		#endregion

		#region "Constructors"
		/// <summary>
		/// Leaves gl null, so anything that reads the global configuration, such as the form icon
		/// or ShowHelp, needs one of the other constructors.
		/// </summary>
		public frmUpgradePlan()
		{
			InitializeComponent();
			InitializeImageSlider();
		}

		/// <summary>
		/// FindValue is stored here and looked up in frmData_Shown, after the form's data has been
		/// loaded.
		/// </summary>
		public frmUpgradePlan(IGlobalConfiguration globalconfiguration, object FindValue)
		{
			this.FindValue = FindValue;
			gl = globalconfiguration;
			InitializeComponent();
			InitializeImageSlider();
			// The configuration value under GUI.FORMICON must be an Icon, or this cast throws.
			this.Icon = (Icon)gl.Value["GUI.FORMICON"];
		}

		public frmUpgradePlan(IGlobalConfiguration globalconfiguration, object FindValue, bool Create, bool Edit, bool Delete, bool View)
		{
			m_bCreate = Create;
			m_bEdit = Edit;
			m_bDelete = Delete;
			m_bView = View;
			this.FindValue = FindValue;
			gl = globalconfiguration;
			InitializeComponent();
			InitializeImageSlider();
			this.Icon = (Icon)gl.Value["GUI.FORMICON"];
		}

		/// <summary>
		/// Unlike the FindValue constructors, this one and the next skip InitializeImageSlider, so
		/// the slider stays empty and no network access happens.
		/// </summary>
		public frmUpgradePlan(IGlobalConfiguration globalconfiguration, bool AddRecord)
		{
			gl = globalconfiguration;
			m_bAddRecord = AddRecord;
			InitializeComponent();
			this.Icon = (Icon)gl.Value["GUI.FORMICON"];
		}

		public frmUpgradePlan(IGlobalConfiguration globalconfiguration, bool AddRecord, bool Create, bool Edit, bool Delete, bool View)
		{
			m_bCreate = Create;
			m_bEdit = Edit;
			m_bDelete = Delete;
			m_bView = View;
			gl = globalconfiguration;
			m_bAddRecord = AddRecord;
			InitializeComponent();
			// Hides the form at construction; the Show and ShowDialog calls later make it visible.
			this.Visible = false;
			this.Icon = (Icon)gl.Value["GUI.FORMICON"];
		}
		#endregion

		// Slider
		private void InitializeImageSlider()
		{
			string[] imageUrls = new string[]
			{
				"https://cdn.pixabay.com/photo/2024/05/26/10/15/bird-8788491_1280.jpg",
				"https://cdn.pixabay.com/photo/2024/01/10/03/29/ai-generated-8498790_640.jpg",
				"https://img.freepik.com/free-photo/photorealistic-view-tree-nature-with-branches-trunk_23-2151478040.jpg"
			};

			// Images are fetched only when the ping check succeeds, one URL at a time on the
			// calling thread, so the constructor waits for every download to finish or fail.
			if (IsInternetAvailable())
			{
				using (System.Net.WebClient client = new System.Net.WebClient())
				{
					foreach (var url in imageUrls)
					{
						try
						{
							byte[] imageBytes = client.DownloadData(url);
							using (var ms = new System.IO.MemoryStream(imageBytes))
							using (var img = Image.FromStream(ms))
							{
								// The image is copied into a Bitmap inside the using block, so the
								// copy no longer needs the stream once it is disposed.
								this.devExpressImageSlider.Images.Add(new Bitmap(img));
							}
						}
						catch (Exception ex)
						{
							// A failed URL shows its own message and the loop goes on, so one bad
							// image does not stop the others from loading.
							MessageBox.Show("Failed to download image from " + url + ": " + ex.Message);
						}
					}
				}
			}
		
			// A control has a single parent, so adding the slider to the form's own Controls takes
			// it out of MainPanel.
			this.Controls.Add(this.devExpressImageSlider);
		}
		/// <summary>
		/// Returns true only when a ping to a fixed public host answers with Success; any
		/// exception, such as a failed name lookup, counts as no connection.
		/// </summary>
		private bool IsInternetAvailable()
		{
			try
			{
				using (Ping ping = new Ping())
				{
					PingReply reply = ping.Send("www.google.com");
					return (reply.Status == IPStatus.Success);
				}
			}
			catch
			{
				return false;
			}
		}

		#region "Events"
		/// <summary>
		/// Shown fires after Load, so by now GetData has run and FormBindingSource can be searched;
		/// a FindValue is located first, then a new record is started if requested.
		/// </summary>
		private void frmData_Shown(object sender, EventArgs e)
		{
			if (FindValue != null)
				Find(FindValue);

			if (m_bAddRecord)
				AddRecord();
		}

		private void frmData_Load(object sender, EventArgs e)
		{
			InitializeExport();
		}

		private void InitializeExport()
		{
		}

		/// <summary>
		/// Needs BarSearch, whose editor must be a RepositoryItemGridLookUpEdit, and Fields to be
		/// set before it is called, since both are used without null checks.
		/// </summary>
		protected void InitializeForm()
		{
			// Caption the search lookup
			((RepositoryItemGridLookUpEdit)BarSearch.Edit).NullText = "Search for " + Captioning;
			if (string.IsNullOrEmpty(this.Text))
				this.Text = CaptioningPlural;

			SetSearchDropdownCaptions();

			// determine what initial view to set the form to: 
			string TheStartingView = "";	// to avoid any weird issues, set the default view to a blank string
			// then proceed to evalute if it's a Vertical Grid View or a Table View
			//if we have a IGrid Control... Initial Choice is Vertical Grid View
			if (VGridControlValidated != null)
				TheStartingView = "Vertical Grid View";

			// but if we don't have an Vertical Grid Control then Initial Choice is Table View.
			if (GridControlValidated != null && String.IsNullOrEmpty(TheStartingView))
				TheStartingView = "Table View";

			// SetGrid picks which grid is visible before the grids get their fields and event
			// handlers.
			SetGrid();

			BarSearch.EditValueChanged += new EventHandler(BarSearch_EditValueChanged);

			InitializeGridControl();
			InitializeVerticalGridControl();
		}

		/// <summary>
		/// Whenever the list reports a change or a tracking reset, the revert and cancel-record
		/// menus are refreshed from IsDirty and the record snapshot.
		/// </summary>
		private void InitializeChangeTrackingBindingList()
		{
			_bindingdata.DataChanged += new EventHandler(_bindingdata_DataChanged);
			_bindingdata.TrackingReset += new EventHandler(_bindingdata_TrackingReset);
		}

		private void _bindingdata_TrackingReset(object sender, EventArgs e)
		{
			RefreshRevertToSavedMenu();
			RefreshCancelCurrentRecordMenus();
		}

		private void _bindingdata_DataChanged(object sender, EventArgs e)
		{
			RefreshRevertToSavedMenu();
			RefreshCancelCurrentRecordMenus();
		}

		/// <summary>
		/// Does nothing when no vertical grid is assigned; otherwise hands it Fields before
		/// SetFieldProperties, then hooks the handlers that drive edit checks, the record snapshot
		/// and the status caption.
		/// </summary>
		protected void InitializeVerticalGridControl()
		{
			//if Vertical GridControl Exists
			if (VGridControlValidated != null)
			{
				this.VGridControlValidated.OptionsBehavior.AutoFocusNewRecord = true;
				this.VGridControlValidated.Fields = Fields;
				this.VGridControlValidated.Appearance.FocusedRecord.BackColor = System.Drawing.Color.MistyRose;
				this.VGridControlValidated.SetFieldProperties();
				VGridControlValidated.FocusedRowChanged += new DevExpress.XtraVerticalGrid.Events.FocusedRowChangedEventHandler(VGridControlValidated_FocusedRowChanged);
				VGridControlValidated.CellValueChanging += new DevExpress.XtraVerticalGrid.Events.CellValueChangedEventHandler(VGridControlValidated_CellValueChanging);
				VGridControlValidated.FocusedRecordChanged += new DevExpress.XtraVerticalGrid.Events.IndexChangedEventHandler(VGridControlValidated_FocusedRecordChanged);
				VGridControlValidated.InvalidRecordException += new DevExpress.XtraVerticalGrid.Events.InvalidRecordExceptionEventHandler(VGridControlValidated_InvalidRecordException);

				VGridControlValidated.ShownEditor += new EventHandler(VGridControlValidated_ShownEditor);
				VGridControlValidated.HiddenEditor += new EventHandler(VGridControlValidated_HiddenEditor);
				VGridControlValidated.CellValueChanged += new DevExpress.XtraVerticalGrid.Events.CellValueChangedEventHandler(VGridControlValidated_CellValueChanged);

				VGridControlValidated.RecordUpdated += new DevExpress.XtraVerticalGrid.Events.RecordObjectEventHandler(VGridControlValidated_RecordUpdated);
				
			}
		}

		void VGridControlValidated_RecordUpdated(object sender, DevExpress.XtraVerticalGrid.Events.RecordObjectEventArgs e)
		{
		}

		void VGridControlValidated_CellValueChanged(object sender, DevExpress.XtraVerticalGrid.Events.CellValueChangedEventArgs e)
		{
			EnableCancelCellChangesButton(true);
		}

		// Cell Editing
		void GridView_HiddenEditor(object sender, EventArgs e)
		{
			EnableCancelCellChangesButton(false);
		}

		void GridView_ShownEditor(object sender, EventArgs e)
		{
			EnableCancelCellChangesButton(true);
		}

		private void VGridControlValidated_HiddenEditor(object sender, EventArgs e)
		{
			EnableCancelCellChangesButton(false);
		}

		private void VGridControlValidated_ShownEditor(object sender, EventArgs e)
		{
			EnableCancelCellChangesButton(true);
		}

		private void EnableCancelCellChangesButton(bool enable)
		{
		}

		/// <summary>
		/// Same pattern as the vertical grid: Fields is assigned before SetFieldProperties and
		/// InitializeEvents so the grid can read field settings.
		/// </summary>
		protected void InitializeGridControl()
		{
			if (this.GridControlValidated != null)
			{
				this.GridControlValidated.Fields = this.Fields;
				this.GridView.Appearance.FocusedRow.BackColor = System.Drawing.Color.MistyRose;
				this.GridView.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;

				GridView.FocusedColumnChanged += new DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventHandler(frmData_FocusedColumnChanged);
				GridView.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(frmData_CellValueChanging);
				GridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(frmData_FocusedRowChanged);
				GridView.InvalidRowException += new DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventHandler(frmData_InvalidRowException);
				GridView.ShownEditor += new EventHandler(GridView_ShownEditor);
				GridView.HiddenEditor += new EventHandler(GridView_HiddenEditor);

				GridControlValidated.SetFieldProperties();
				GridControlValidated.InitializeEvents();
			}
		}

		/// <summary>
		/// These methods hide rather than override the Form versions, so GetData and the
		/// subscription run only when the call is made through this type; a call through a plain
		/// Form reference opens the window without them.
		/// </summary>
		public new void Show(IWin32Window owner)
		{
			GetData();

			InitializeChangeTrackingBindingList();
			base.Show(owner);
		}

		public new void Show()
		{
			GetData();

			InitializeChangeTrackingBindingList();
			base.Show();
		}

		public new DialogResult ShowDialog(IWin32Window owner)
		{
			GetData();

			InitializeChangeTrackingBindingList();
			return base.ShowDialog(owner);
		}

		public new DialogResult ShowDialog()
		{
			GetData();

			InitializeChangeTrackingBindingList();
			return base.ShowDialog();
		}

		/// <summary>
		/// The view check is skipped only for a form opened to add a record with create permission.
		/// Example: AddRecord true, Create true, View false shows the form; AddRecord false and
		/// View false shows the warning and returns.
		/// </summary>
		public void ShowWithPermission(IWin32Window owner)
		{
			if (this.IsAddRecord == false || m_bCreate == false)
			{
				if (!m_bView)
				{
					this.ShowViewPermissionWarning();
					return;
				}
			}

			this.Show(owner);
		}

		public void ShowWithPermission()
		{
			if (this.IsAddRecord == false || m_bCreate == false)
			{
				if (!m_bView)
				{
					this.ShowViewPermissionWarning();
					return;
				}
			}

			this.Show();
		}

		/// <summary>
		/// When the view check fails the dialog is never opened and Abort is returned, so callers
		/// can tell a refusal apart from a user cancel.
		/// </summary>
		public DialogResult ShowDialogWithPermission()
		{
			if (this.IsAddRecord == false || m_bCreate == false)
			{
				if (!m_bView)
				{
					this.ShowViewPermissionWarning();
					return System.Windows.Forms.DialogResult.Abort;
				}
			}

			return this.ShowDialog();
		}

		public DialogResult ShowDialogWithPermission(IWin32Window owner)
		{
			if (this.IsAddRecord == false || m_bCreate == false)
			{
				if (!m_bView)
				{
					this.ShowViewPermissionWarning();
					return System.Windows.Forms.DialogResult.Abort;
				}
			}

			return this.ShowDialog(owner);
		}

		private void ShowViewPermissionWarning()
		{
			DevExpress.XtraEditors.XtraMessageBox.Show("The current user does not have permission to view this form.", "Access Denied", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		private void ShowCreatePermissionWarning()
		{
			DevExpress.XtraEditors.XtraMessageBox.Show("The current user does not have permission to create new records on this form.", "Access Denied", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		private void ShowDeletePermissionWarning()
		{
			DevExpress.XtraEditors.XtraMessageBox.Show("The current user does not have permission to delete records on this form.", "Access Denied", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		private void ShowEditPermissionWarning()
		{
			DevExpress.XtraEditors.XtraMessageBox.Show("The current user does not have permission to edit records on this form.", "Access Denied", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		private void frmData_FormClosing(object sender, FormClosingEventArgs e)
		{
		}

		void VGridControlValidated_InvalidRecordException(object sender, DevExpress.XtraVerticalGrid.Events.InvalidRecordExceptionEventArgs e)
		{
			HandleVerticalGridInvalidRecordException(sender, e);
		}

		/// <summary>
		/// Virtual so subclasses can replace the prompt. Answering No undoes the focused record's
		/// changes through the change-tracking list and refreshes the grid; answering Yes keeps the
		/// record in place so the user can fix it.
		/// </summary>
		public virtual void HandleVerticalGridInvalidRecordException(object sender, DevExpress.XtraVerticalGrid.Events.InvalidRecordExceptionEventArgs e)
		{
			if (DevExpress.XtraEditors.XtraMessageBox.Show(
				this,
				"Some fields are either missing or invalid.\n\nDo you want to correct the value.",
				"Record Error",
				MessageBoxButtons.YesNo,
				MessageBoxIcon.Exclamation)
				== DialogResult.No)
			{
				e.ExceptionMode = DevExpress.XtraEditors.Controls.ExceptionMode.Ignore;

				// Revert to defaults
				object current = VGridControlValidated.GetRecordObject(VGridControlValidated.FocusedRecord);
				_bindingdata.UndoItemChanges(current);

				VGridControlValidated.RefreshDataSource();
			}
			else
			{
				// NoAction leaves the invalid record focused without the grid's own message, since
				// the prompt has already been shown.
				e.ExceptionMode = DevExpress.XtraEditors.Controls.ExceptionMode.NoAction;
				return;
			}
		}


		/// <summary>
		/// A negative record index is treated as a new record, so with edit denied but create
		/// allowed the user may still type into it; that early return also skips the snapshot.
		/// </summary>
		void VGridControlValidated_CellValueChanging(object sender, DevExpress.XtraVerticalGrid.Events.CellValueChangedEventArgs e)
		{
			//Check for fields that are allowed to be edited(editable)
			if (m_bEdit == false)
			{
				if (e.RecordIndex < 0)
					if (m_bCreate == true)
						return;

				ShowEditPermissionWarning();
				VGridControlValidated.HideEditor();
				if (GridControlValidated != null)
					((DevExpress.XtraGrid.Views.Grid.GridView)GridControlValidated.Views[0]).CancelUpdateCurrentRow();
			}

			// Runs on every change, but the snapshot is taken only when none exists yet, so it
			// keeps the values from before the first change.
			CloneVerticalGridOriginalFocusedRecord();
			RefreshRevertMenus();
		}

		void VGridControlValidated_FocusedRowChanged(object sender, DevExpress.XtraVerticalGrid.Events.FocusedRowChangedEventArgs e)
		{
			if (e.Row == null || e.Row.GetType() != typeof(DevExpress.XtraVerticalGrid.Rows.EditorRow))
				return;

			DevExpress.XtraVerticalGrid.Rows.EditorRow row = (DevExpress.XtraVerticalGrid.Rows.EditorRow)e.Row;
			string FieldName = row.Properties.FieldName;
			SetBarStatusCaptionByFieldName(FieldName);
		}

		/// <summary>
		/// Moving to another record drops the snapshot, so Cancel Current Record never restores
		/// values of a record that is no longer focused.
		/// </summary>
		void VGridControlValidated_FocusedRecordChanged(object sender, DevExpress.XtraVerticalGrid.Events.IndexChangedEventArgs e)
		{
			//New Record. Clear the originals clone
			ClearOriginalClones();
			RefreshRevertMenus();
		}

		void frmData_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
		{
		}

		/// <summary>
		/// Mirrors the vertical-grid handler, but the row to undo comes from the event arguments
		/// instead of the focused record, and the vertical grid is the one refreshed.
		/// </summary>
		void frmData_InvalidRowException(object sender, DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventArgs e)
		{
			if (DevExpress.XtraEditors.XtraMessageBox.Show(
				this,
				"Some fields are either missing or invalid.\n\nDo you want to correct the value.",
				"Record Error",
				MessageBoxButtons.YesNo,
				MessageBoxIcon.Exclamation)
				== DialogResult.No)
			{
				e.ExceptionMode = DevExpress.XtraEditors.Controls.ExceptionMode.Ignore;

				// Revert to defaults
				object current = e.Row;
				_bindingdata.UndoItemChanges(current);

				VGridControlValidated.RefreshDataSource();

				return;
			}
			else
			{
				e.ExceptionMode = DevExpress.XtraEditors.Controls.ExceptionMode.NoAction;
				return;
			}
		}

		/// <summary>
		/// The new-item row stays editable when edit is denied but create is allowed; any other row
		/// has its editor closed and its pending update cancelled after the warning.
		/// </summary>
		void frmData_CellValueChanging(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
		{
			//Check for fields that are allowed to be edited(editable)
			if (m_bEdit == false)
			{
				if (GridView.IsNewItemRow(e.RowHandle))
					if (m_bCreate == true)
						return;

				ShowEditPermissionWarning();
				GridView.HideEditor();
				GridView.CancelUpdateCurrentRow();
			}
		}


		void frmData_FocusedColumnChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventArgs e)
		{
			Field field = Fields[e.FocusedColumn.FieldName];
		}

		private void panelGrid_Leave(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Setting Handled stops the navigator's built-in action; Append is always replaced by
		/// AddRecord, so the focused-field logic and create check there apply.
		/// </summary>
		private void dataNavigator_ButtonClick(object sender, DevExpress.XtraEditors.NavigatorButtonClickEventArgs e)
		{
			if (e.Button.ButtonType == DevExpress.XtraEditors.NavigatorButtonType.Append)
			{
				if (m_bCreate == false)
				{
					this.ShowCreatePermissionWarning();
					e.Handled = true;
					return;
				}

				AddRecord();
				//By Pass code on the navigator
				e.Handled = true;
			}

			// With delete permission Handled stays false, so the navigator performs its own
			// removal.
			if (e.Button.ButtonType == DevExpress.XtraEditors.NavigatorButtonType.Remove)
			{
				if (m_bDelete == false)
				{
					this.ShowDeletePermissionWarning();
					e.Handled = true;
					return;
				}
			}
		}

		/// <summary>
		/// BindingSource.Find returns -1 when nothing matches, and the current row then stays
		/// where it is.
		/// </summary>
		public void Find(object FindValue)
		{
			int index = FormBindingSource.Find(SearchByField, FindValue);
			if (index >= 0)
				FormBindingSource.Position = index;
		}

		/// <summary>
		/// Each new value picked in the search dropdown moves the binding source to the matching
		/// record using SearchByField.
		/// </summary>
		void BarSearch_EditValueChanged(object sender, EventArgs e)
		{
			Find(BarSearch.EditValue);
		}

		/// <summary>
		/// Columns whose FieldName is a key in Fields take that field's caption; other columns keep
		/// the caption they already have.
		/// </summary>
		private void SetSearchDropdownCaptions()
		{
			RepositoryItemGridLookUpEdit control = (RepositoryItemGridLookUpEdit)BarSearch.Edit;

			DevExpress.XtraGrid.Views.Grid.GridView gv = control.View;

			foreach (DevExpress.XtraGrid.Columns.GridColumn gc in gv.Columns)
			{
				if (Fields.ContainsKey(gc.FieldName))
					gv.Columns[gc.FieldName].Caption =
						Fields[gc.FieldName].Caption;
			}
		}
		private void barAddRecord_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			AddRecord();
		}

		private void barDeleteRecord_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			DeleteFocusedRecord();
		}

		private void barCancelEdit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			CancelEdit();
		}

		private void barCancelCurrentRecord_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			CancelCurrentRecord();
		}

		private void barCancelAllChanges_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			CancelAllChanges();
		}

		private void barEditItemView_EditValueChanged(object sender, EventArgs e)
		{
			SetGrid();
		}

		private void barSave_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			Save();
		}

		private void frmData_HelpButtonClicked(object sender, CancelEventArgs e)
		{
			ShowHelp();
		}

		private void barHelp_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			ShowHelp();
		}

		private void barClose_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			this.Close();
		}

		private void barExportToCSV_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
		}
		#endregion

		#region "Bar Functions"
		/// <summary>
		/// Closes open editors, discarding the value being typed; the vertical grid must be set,
		/// since it is used without a null check.
		/// </summary>
		private void CancelEdit()
		{
			if (GridControlValidated != null)
				GridView.HideEditor();
			VGridControlValidated.HideEditor();
		}

		private void ClearGridErrors()
		{
			VGridControlValidated.ClearRowErrors();
			if (GridControlValidated != null)
				GridView.ClearColumnErrors();
		}
		#endregion

		#region "Button Functions. Validation"
		private void EnableCancelCurrentRecordButton(bool enable)
		{
		}

		private void EnableRevertToSaved(bool enable)
		{
		}

		private void EnableSave(bool enable)
		{
		}

		private void EnableDeleteRecordButton(bool enable)
		{
		}

		/// <summary>
		/// In vertical mode the delete button is enabled for a real focused record while records
		/// exist, or for the new-item record handle. Example: FocusedRecord 0 with 3 records
		/// enables it; FocusedRecord 0 with 0 records disables it.
		/// </summary>
		private void RefreshDeleteButtonsByDataState()
		{
			//Check for existing rows, rows that are either has already been saved or are in the edit mode and not saved yet
			//We should not be able to delete a blank row that has not been edited
			if (IsInVerticalGridView)
			{
				if (VGridControlValidated != null)
				{
					if ((VGridControlValidated.FocusedRecord >= 0 && VGridControlValidated.RecordCount > 0)
						|| VGridControlValidated.FocusedRecord == DevExpress.XtraGrid.GridControl.NewItemRowHandle)
						EnableDeleteRecordButton(true);
					else
						EnableDeleteRecordButton(false);
				}
			}
			else if (IsInTableView)
			{
				if (GridControlValidated != null)
				{
					DevExpress.XtraGrid.Views.Grid.GridView gv = (DevExpress.XtraGrid.Views.Grid.GridView)this.GridControlValidated.Views[0];
					if (gv.FocusedRowHandle < 0)
					{
					}
					else
					{
					}
				}
			}
		}

		/// <summary>
		/// IsDirty on the change-tracking list decides whether the revert-to-saved action is
		/// offered.
		/// </summary>
		private void RefreshRevertToSavedMenu()
		{
			if (_bindingdata.IsDirty)
			{
				this.EnableRevertToSaved(true);
			}
			else
			{
				this.EnableRevertToSaved(false);
			}
		}

		/// <summary>
		/// The cancel-record action is offered exactly while a snapshot of the focused record
		/// exists.
		/// </summary>
		private void RefreshCancelCurrentRecordMenus()
		{
			if (_originalsclone != null)
			{
				EnableCancelCurrentRecordButton(true);
			}
			else
			{
				EnableCancelCurrentRecordButton(false);
			}
		}

		private void RefreshRevertMenus()
		{
			this.RefreshRevertToSavedMenu();
			this.RefreshCancelCurrentRecordMenus();
		}
		#endregion

		#region "Datasource Helper Functions"
		/// <summary>
		/// The vertical grid control must be set, because its refresh call does not check for null.
		/// </summary>
		private void RefreshGrids()
		{
			this.VGridControlValidated.RefreshDataSource();
			if (this.GridControlValidated != null)
				this.GridControlValidated.RefreshDataSource();
		}

		/// <summary>
		/// Casts the focused record object to IBaseEntity, so every record bound to the vertical
		/// grid must implement it.
		/// </summary>
		private IBaseEntity FocusedRecordVerticalGrid
		{
			get
			{
				return (IBaseEntity)VGridControlValidated.GetRecordObject(VGridControlValidated.FocusedRecord);
			}
		}

		/// <summary>
		/// Example: a field changed from 1 to 2 and then to 3 leaves a snapshot holding 1, because
		/// later changes find the snapshot already set.
		/// </summary>
		private void CloneVerticalGridOriginalFocusedRecord()
		{
			if (this._originalsclone == null)
			{
				this._originalsclone = (IBaseEntity)FocusedRecordVerticalGrid.Clone();
				RefreshCancelCurrentRecordMenus();
			}
		}

		private void ClearOriginalClones()
		{
			this._originalsclone = null;
			RefreshCancelCurrentRecordMenus();
		}

		/// <summary>
		/// Copies the snapshot values back into the live record object, then clears the snapshot so
		/// a second cancel has nothing left to apply.
		/// </summary>
		private void SetVerticalGridFocusedRecordToOriginalsClone()
		{
			if (_originalsclone != null)
			{
				this.FocusedRecordVerticalGrid.CopyValues(_originalsclone);
				ClearOriginalClones();
			}
		}
		#endregion

		private void EnableGridViewDeleteButton()
		{
			DevExpress.XtraGrid.Views.Grid.GridView gv = (DevExpress.XtraGrid.Views.Grid.GridView)this.GridControlValidated.Views[0];
			if (gv.FocusedRowHandle < 0)
			{
			}
			else
			{
			}
		}

		#region "Set Views"
		/// <summary>
		/// With IsInVerticalGridView fixed to true, only the first branch runs: the vertical grid
		/// is shown in front and the table grid is hidden.
		/// </summary>
		private void SetGrid()
		{
			if (IsInVerticalGridView)
			{
				if (VGridControlValidated != null)
				{
					VGridControlValidated.BringToFront();
					VGridControlValidated.Visible = true;
				}
				if (GridControlValidated != null)
				{
					GridControlValidated.Visible = false;
				}
			}
			else if (IsInTableView)
			{
				if (GridControlValidated != null)
				{
					GridControlValidated.BringToFront();
					GridControlValidated.Visible = true;
					if (GridControlValidated.Views.Count > 0)
					{
						DevExpress.XtraGrid.Views.Grid.GridView gv = (DevExpress.XtraGrid.Views.Grid.GridView)this.GridControlValidated.Views[0];
						gv.ClearSelection();
					}
				}
				if (VGridControlValidated != null)
				{
					VGridControlValidated.Visible = false;
				}
			}
		}

		/// <summary>
		/// Returns a constant, so every branch on the view mode in this class takes the
		/// vertical-grid path.
		/// </summary>
		private bool IsInVerticalGridView
		{
			get
			{
				return true;
			}
		}

		private bool IsInTableView
		{
			get
			{
				return false;
			}
		}

		#endregion

		#region "Private Methods"
		private void SetBarCaption(string text)
		{
		}

		/// <summary>
		/// Fields whose lookup returns null are skipped; otherwise the field's Help text becomes
		/// the status caption.
		/// </summary>
		private void SetBarStatusCaptionByFieldName(string fieldName)
		{
			if (Fields[fieldName] != null)
			{
				SetBarCaption(Fields[fieldName].Help);
			}
		}


		/// <summary>
		/// Opens the help table of contents and then the topic named by HelpTopic, both from the
		/// namespace in the global configuration, so gl must be set.
		/// </summary>
		private void ShowHelp()
		{
			Help.ShowHelp(this, gl.HelpProvider.HelpNamespace, HelpNavigator.TableOfContents);
			Help.ShowHelp(this, gl.HelpProvider.HelpNamespace, HelpNavigator.Topic, HelpTopic);
		}

		/// <summary>
		/// Checks create permission, then validates the active control so a failing edit blocks the
		/// new record; nothing is added when NewRecordFocusedRowFieldName is null, and afterwards
		/// focus goes to the row or column of that field.
		/// </summary>
		private void AddRecord()
		{
			if (m_bCreate == false)
			{
				this.ShowCreatePermissionWarning();
				return;
			}

			if (this.Validate())
			{
				if (NewRecordFocusedRowFieldName != null)
				{
					if (IsInVerticalGridView)
					{
						if (VGridControlValidated != null)
						{
							bool HasError = VGridControlValidated.HasRowErrors;

							//Add a new record to the vertical grid
							VGridControlValidated.AddNewRecord();
							VGridControlValidated.Focus();

							//Focus on the row of the configured field
							VGridControlValidated.FocusedRow = VGridControlValidated.GetRowByFieldName(NewRecordFocusedRowFieldName);
						}
					}
					else if (IsInTableView)
					{
						if (GridControlValidated != null)
						{
							GridControlValidated.Focus();

							DevExpress.XtraGrid.Views.Grid.GridView gv = (DevExpress.XtraGrid.Views.Grid.GridView)this.GridControlValidated.Views[0];

							gv.AddNewRow(); // adding new row causes changed data signal data changed.
							gv.FocusedColumn = gv.Columns.ColumnByFieldName(NewRecordFocusedRowFieldName);
						}
					}
				}
			}
		}

		/// <summary>
		/// Errors are cleared and editors closed before the whole list is undone, so no open editor
		/// still holds a value once the data is reverted; the grids are refreshed last to show it.
		/// </summary>
		private void CancelAllChanges()
		{
			ClearGridErrors();
			CancelEdit();
			_bindingdata.UndoAllChanges();
			RefreshGrids();
		}

		/// <summary>
		/// Follows the same order as CancelAllChanges but restores only the focused record from its
		/// snapshot; without a snapshot nothing is reverted.
		/// </summary>
		private void CancelCurrentRecord()
		{
			ClearGridErrors();
			CancelEdit();
			SetVerticalGridFocusedRecordToOriginalsClone();
			RefreshGrids();
		}

		/// <summary>
		/// The delete permission is checked here as well, because this path is reached from the
		/// toolbar rather than the navigator.
		/// </summary>
		private void DeleteFocusedRecord()
		{
			if (m_bDelete == false)
			{
				this.ShowDeletePermissionWarning();
				return;
			}

			if (IsInVerticalGridView)
			{
				DeleteVerticalGridFocusedRecord();
			}
			else if (IsInTableView)
			{
				DeleteGridFocusedRow();
			}
		}

		private void DeleteVerticalGridFocusedRecord()
		{
			VGridControlValidated.DeleteRecord(VGridControlValidated.FocusedRecord);
		}

		private void DeleteGridFocusedRow()
		{
			GridView.DeleteRow(GridView.FocusedRowHandle);
		}

		/// <summary>
		/// After validation, EndEdit commits the pending edit of the binding source so SaveData
		/// sees it; the snapshot is cleared afterwards because the saved values become the new
		/// baseline.
		/// </summary>
		private void Save()
		{
			try
			{
				if (this.Validate())
				{
					//Prepare to Transfer.
					FormBindingSource.EndEdit();

					this.SaveData();

					this.ClearOriginalClones();
				}
			}
			catch (Exception)
			{
				// Any exception from validation, EndEdit or SaveData is replaced by
				// FailedConnectionException, and the original exception is not attached to it.
				throw new FailedConnectionException();
			}
		}
		#endregion

		/// <summary>
		/// CurrentRow follows FormBindingSource.Current and becomes null when the binding source
		/// has no current item.
		/// </summary>
		private void RefreshCurrentRow()
		{
			object locrow = FormBindingSource.Current;
			if (locrow != null)
				this.CurrentRow = locrow;
			else
				this.CurrentRow = null;
		}

		private void planRadioGroup_SelectedIndexChanged(object sender, EventArgs e)
		{

		}
	}
}
