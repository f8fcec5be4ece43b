// Stand-in for DevExpress (DevExpress.XtraGrid.Views): GridView drives its GridControl's DataGridView;
// row handles are the rows' indexes in the bound list.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>
    /// Imitates the DevExpress grid views on top of a WinForms DataGridView. GridView hooks itself
    /// to the DataGridView that shows it and turns that control's events into the DevExpress ones:
    /// focus changes, cell edits, row validation and new rows. It reads and writes rows through the
    /// CurrencyManager that the grid is bound to.
    /// </summary>
    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int focusedRowHandle) { FocusedRowHandle = focusedRowHandle; }
        public int FocusedRowHandle { get; }
    }
    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public class FocusedColumnChangedEventArgs : EventArgs
    {
        public FocusedColumnChangedEventArgs(GridColumn focusedColumn) { FocusedColumn = focusedColumn; }
        public GridColumn FocusedColumn { get; }
    }
    public delegate void FocusedColumnChangedEventHandler(object sender, FocusedColumnChangedEventArgs e);

    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int rowHandle) { RowHandle = rowHandle; }
        public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value) { RowHandle = rowHandle; Column = column; Value = value; }
        public GridColumn Column { get; }
        public object Value { get; }
        public int RowHandle { get; }
    }
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public class ValidateRowEventArgs : EventArgs
    {
        public ValidateRowEventArgs(int rowHandle, object row) { RowHandle = rowHandle; Row = row; }
        public int RowHandle { get; }
        public object Row { get; }
        public bool Valid { get; set; } = true;
        public string ErrorText { get; set; }
    }
    public delegate void ValidateRowEventHandler(object sender, ValidateRowEventArgs e);

    public class InvalidRowExceptionEventArgs : EventArgs
    {
        public InvalidRowExceptionEventArgs(int rowHandle, object row, string errorText) { RowHandle = rowHandle; Row = row; ErrorText = errorText; }
        public int RowHandle { get; }
        public object Row { get; }
        public string ErrorText { get; set; }
        public ExceptionMode ExceptionMode { get; set; } = ExceptionMode.DisplayError;
    }
    public delegate void InvalidRowExceptionEventHandler(object sender, InvalidRowExceptionEventArgs e);

    public enum ScrollVisibility { Auto, Always, Never }
    public enum ShowFilterPanelMode { Default, ShowAlways, Never }

    public class BaseView : Component, ISupportInitialize
    {
        public event EventHandler GotFocus;
        protected void OnGotFocus() { GotFocus?.Invoke(this, EventArgs.Empty); }
        public string Name { get; set; }
        public virtual GridControl GridControl { get; set; }
        /// <summary>
        /// BeginInit and EndInit do nothing in this stub, whereas DevExpress holds back layout and
        /// update work between the two calls.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class ColumnView : BaseView
    {
        public void DeleteSelectedRows() { (this as Grid.GridView)?.DeleteSelected(); }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    using DevExpress.XtraGrid.Views.Base;

    public class InitNewRowEventArgs : EventArgs
    {
        public InitNewRowEventArgs(int rowHandle) { RowHandle = rowHandle; }
        public int RowHandle { get; }
    }
    public delegate void InitNewRowEventHandler(object sender, InitNewRowEventArgs e);

    public enum DrawFocusRectStyle { None, CellFocus, RowFocus, RowFullFocus }
    public enum NewItemRowPosition { None, Top, Bottom }

    public class MasterRowCanExpandEventArgs : EventArgs
    {
        public MasterRowCanExpandEventArgs(int rowHandle) { RowHandle = rowHandle; }
        public int RowHandle { get; }
        public bool Allow { get; set; } = true;
    }
    public delegate void MasterRowCanExpandEventHandler(object sender, MasterRowCanExpandEventArgs e);

    public class CustomMasterRowEventArgs : EventArgs
    {
        public CustomMasterRowEventArgs(int rowHandle) { RowHandle = rowHandle; }
        public int RowHandle { get; }
    }
    public delegate void CustomMasterRowEventHandler(object sender, CustomMasterRowEventArgs e);

    public class GridOptionsCustomization
    {
        public bool AllowFilter { get; set; } = true;
        public bool AllowSort { get; set; } = true;
    }

    public class GridOptionsDetail
    {
        public bool EnableDetailToolTip { get; set; }
        public bool AllowExpandEmptyDetails { get; set; }
        public bool AllowOnlyOneMasterRowExpanded { get; set; }
        public bool ShowDetailTabs { get; set; }
    }

    public class GridOptionsNavigation
    {
        public bool AutoFocusNewRow { get; set; }
    }

    public class GridOptionsBehavior
    {
        public bool AllowIncrementalSearch { get; set; }
        public bool AutoExpandAllGroups { get; set; }
        public EditorShowMode EditorShowMode { get; set; }
        public bool AutoHorzWidth { get; set; }
        public bool Editable { get; set; } = true;
    }

    public class GridOptionsSelection
    {
        public bool MultiSelect { get; set; }
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool EnableAppearanceFocusedRow { get; set; } = true;
    }

    public class GridOptionsView
    {
        public bool ShowIndicator { get; set; } = true;
        public bool ShowColumnHeaders { get; set; } = true;
        public bool EnableAppearanceEvenRow { get; set; }
        public DefaultBoolean ShowHorizontalLines { get; set; }
        public DefaultBoolean ShowVerticalLines { get; set; }
        public bool ColumnAutoWidth { get; set; }
        public bool ShowDetailButtons { get; set; }
        public bool ShowGroupPanel { get; set; }
        public bool ShowAutoFilterRow { get; set; }
        public NewItemRowPosition NewItemRowPosition { get; set; }
        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }
        public bool ShowCardCaption { get; set; }
        public bool ShowCardExpandButton { get; set; }
        public bool ShowHorzScrollBar { get; set; }
        public bool ShowQuickCustomizeButton { get; set; }
    }

    public class GridViewAppearances
    {
        public AppearanceObject EvenRow { get; } = new AppearanceObject();
        public AppearanceObject OddRow { get; } = new AppearanceObject();
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
    }

    public class GridView : ColumnView
    {
        GridControl grid;
        int focusedRow = GridControl.InvalidRowHandle;
        GridColumn focusedColumn;
        bool rowDirty, reverting;

        public GridView() { Columns = new GridColumnCollection(this); }
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public GridViewAppearances AppearancePrint { get; } = new GridViewAppearances();
        public DevExpress.XtraGrid.GridSummaryItemCollection GroupSummary { get; } = new DevExpress.XtraGrid.GridSummaryItemCollection();
        public Rectangle CustomizationFormBounds { get; set; }
        public int GroupCount { get; set; }
        public int LevelIndent { get; set; }
        public event EventHandler Click;
        public event MouseEventHandler MouseDown;
        public event MouseEventHandler MouseMove;
        public void BestFitColumns() { Grid?.AutoResizeColumns(); }
        /// <summary>Shows every row again (clears the filter of a bound DataView).</summary>
        public void ClearColumnsFilter() { if (grid?.DataSource is DataView v) v.RowFilter = ""; else if (grid?.DataSource is BindingSource b) b.RemoveFilter(); }
        public void RefreshData() { grid?.RefreshDataSource(); }
        public DataRow GetDataRow(int rowHandle) { return (GetRow(rowHandle) as DataRowView)?.Row; }
        public object GetFocusedRowCellValue(string fieldName) { return GetRowCellValue(FocusedRowHandle, fieldName); }
        /// <summary>Handles of the rows with a selected cell (the focused row when nothing is selected).</summary>
        public int[] GetSelectedRows()
        {
            var rows = new List<int>();
            if (Grid != null) foreach (DataGridViewCell c in Grid.SelectedCells) if (!rows.Contains(c.RowIndex)) rows.Add(c.RowIndex);
            if (rows.Count == 0 && IndexOf(focusedRow) >= 0) rows.Add(focusedRow);
            rows.Sort();
            return rows.ToArray();
        }
        public ViewInfo.GridHitInfo CalcHitInfo(Point pt)
        {
            var h = Grid?.HitTest(pt.X, pt.Y);
            var info = new ViewInfo.GridHitInfo { HitPoint = pt, RowHandle = GridControl.InvalidRowHandle };
            if (h == null) return info;
            info.InRow = h.RowIndex >= 0;
            if (info.InRow) info.RowHandle = h.RowIndex;
            // Only a row header or a data cell is told apart here, and anything else, a column
            // header included, gives None. DevExpress reports more hit kinds than these.
            info.HitTest = h.Type == DataGridViewHitTestType.RowHeader ? ViewInfo.GridHitTest.RowIndicator : h.Type == DataGridViewHitTestType.Cell ? ViewInfo.GridHitTest.RowCell : ViewInfo.GridHitTest.None;
            return info;
        }
        public ScrollVisibility HorzScrollVisibility { get; set; }
        public GridOptionsDetail OptionsDetail { get; } = new GridOptionsDetail();
        public GridOptionsNavigation OptionsNavigation { get; } = new GridOptionsNavigation();
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public string NewItemRowText { get; set; }
        Control newItemRowHost;
        /// <summary>The new item row a view offers (NewItemRowPosition not None), above or below its grid: a click adds a row (in a detail, keyed to its master row).</summary>
        internal void ShowNewItemRow(Control host, DataGridView grid)
        {
            // The new item row here is a Label docked above or below the grid, outside the grid's
            // rows. In DevExpress it is a row inside the grid itself.
            if (OptionsView.NewItemRowPosition == NewItemRowPosition.None || newItemRowHost == host) return;
            newItemRowHost = host;
            var row = new Label { Text = NewItemRowText ?? "Click here to add a new row", Dock = OptionsView.NewItemRowPosition == NewItemRowPosition.Top ? DockStyle.Top : DockStyle.Bottom, Height = 22, TextAlign = ContentAlignment.MiddleLeft, BorderStyle = BorderStyle.FixedSingle, BackColor = SystemColors.Window, ForeColor = SystemColors.GrayText };
            row.Click += (s, e) => { AddNewRow(); grid.Focus(); };
            host.Controls.Add(row);
            grid.BringToFront();
        }
        public string ViewCaption { get; set; }
        public ScrollVisibility VertScrollVisibility { get; set; }
        public GridColumnSortInfoCollection SortInfo { get; } = new GridColumnSortInfoCollection();
        public event MasterRowCanExpandEventHandler MasterRowExpanding;
        public event CustomMasterRowEventHandler MasterRowExpanded;
        /// <summary>Asks whether the detail of a master row may show; when it may, says it shows.</summary>
        internal bool ExpandMasterRow(int rowHandle)
        {
            var e = new MasterRowCanExpandEventArgs(rowHandle);
            MasterRowExpanding?.Invoke(this, e);
            if (e.Allow) MasterRowExpanded?.Invoke(this, new CustomMasterRowEventArgs(rowHandle));
            return e.Allow;
        }
        internal void DeleteSelected()
        {
            var g = Grid;
            if (g == null) return;
            var handles = new List<int>();
            foreach (DataGridViewCell c in g.SelectedCells) if (!handles.Contains(c.RowIndex)) handles.Add(c.RowIndex);
            if (handles.Count == 0 && g.CurrentCell != null) handles.Add(g.CurrentCell.RowIndex);
            handles.Sort();
            for (int i = handles.Count - 1; i >= 0; i--) DeleteRow(handles[i]);
        }
        public void PostEditor() { Grid?.EndEdit(); }
        public DrawFocusRectStyle FocusRectStyle { get; set; }
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridColumnCollection Columns { get; }
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();

        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event FocusedColumnChangedEventHandler FocusedColumnChanged;
        public event CellValueChangedEventHandler CellValueChanging;
        public event CellValueChangedEventHandler CellValueChanged;
        public event ValidateRowEventHandler ValidateRow;
        public event BaseContainerValidateEditorEventHandler ValidatingEditor;
        public event InitNewRowEventHandler InitNewRow;
        public event InvalidRowExceptionEventHandler InvalidRowException;
        public event EventHandler ShownEditor;
        public event EventHandler HiddenEditor;

        DataGridView Grid => detailGrid ?? grid?.Grid;

        public override GridControl GridControl { get { return grid; } set { grid = value; } }

        internal DataGridView detailGrid; // the grid of a detail level (LevelTree) this view shows
        DataGridView wired;
        /// <summary>Hooks this view to the DataGridView that shows it (the GridControl's, or a detail level's).</summary>
        internal void Wire(DataGridView g)
        {
            {
                if (g == null || wired == g) return;
                wired = g;
                g.CurrentCellChanged += OnCurrentCellChanged;
                g.Click += (s, e) => Click?.Invoke(this, e);
                g.MouseDown += (s, e) => MouseDown?.Invoke(this, e);
                g.MouseMove += (s, e) => MouseMove?.Invoke(this, e);
                g.Enter += (s, e) => OnGotFocus();
                g.EditingControlShowing += (s, e) =>
                {
                    e.Control.TextChanged -= OnEditorTextChanged;
                    e.Control.TextChanged += OnEditorTextChanged;
                    ShownEditor?.Invoke(this, EventArgs.Empty);
                };
                g.CellEndEdit += (s, e) => HiddenEditor?.Invoke(this, EventArgs.Empty);
                g.CellFormatting += (s, e) =>
                {
                    var lookup = LookupOf(e.ColumnIndex);
                    if (lookup != null && e.Value != null) foreach (var row in LookupRows(lookup)) if (Equals(row.Key, e.Value)) { e.Value = row.Value; e.FormattingApplied = true; break; }
                };
                g.CellClick += (s, e) =>
                {
                    var lookup = e.RowIndex < 0 ? null : LookupOf(e.ColumnIndex);
                    if (lookup == null || !OptionsBehavior.Editable || ColumnOf(e.ColumnIndex).OptionsColumn.ReadOnly) return;
                    int handle = HandleOf(e.RowIndex);
                    var column = ColumnOf(e.ColumnIndex);
                    // A look-up cell offers its choices as a plain context menu of DisplayMember
                    // texts. DevExpress instead opens its own drop-down editor.
                    var menu = new ContextMenuStrip();
                    foreach (var row in LookupRows(lookup)) { var value = row.Key; menu.Items.Add(row.Value, null, (o, a) => SetRowCellValue(handle, column, value)); }
                    var cell = g.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
                    menu.Show(g, new Point(cell.Left, cell.Bottom));
                };
                g.CurrentCellDirtyStateChanged += (s, e) =>
                {
                    var c = g.CurrentCell; // a check box is changing: its new value, then it is posted
                    if (!(c is DataGridViewCheckBoxCell) || !g.IsCurrentCellDirty) return;
                    CellValueChanging?.Invoke(this, new CellValueChangedEventArgs(HandleOf(c.RowIndex), ColumnOf(c.ColumnIndex), c.EditedFormattedValue));
                    g.CommitEdit(DataGridViewDataErrorContexts.Commit);
                };
                g.CellValueChanged += (s, e) =>
                {
                    if (e.RowIndex < 0 || e.ColumnIndex < 0 || reverting) return;
                    rowDirty = true;
                    CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(HandleOf(e.RowIndex), ColumnOf(e.ColumnIndex), g[e.ColumnIndex, e.RowIndex].Value));
                };
                g.CellValidating += (s, e) =>
                {
                    if (!g.IsCurrentCellInEditMode) return;
                    var args = new BaseContainerValidateEditorEventArgs(e.FormattedValue);
                    ValidatingEditor?.Invoke(this, args);
                    g.Rows[e.RowIndex].Cells[e.ColumnIndex].ErrorText = args.Valid ? "" : (args.ErrorText ?? "Invalid value");
                    if (!args.Valid) e.Cancel = true;
                };
                g.RowPrePaint += (s, e) =>
                {
                    var fr = Appearance.FocusedRow;
                    if (e.RowIndex == g.CurrentCell?.RowIndex && !fr.BackColor.IsEmpty) g.Rows[e.RowIndex].DefaultCellStyle.SelectionBackColor = fr.BackColor;
                    if (e.RowIndex == g.CurrentCell?.RowIndex && !fr.ForeColor.IsEmpty) g.Rows[e.RowIndex].DefaultCellStyle.SelectionForeColor = fr.ForeColor;
                };
                g.DataError += (s, e) => { e.ThrowException = false; if (e.RowIndex >= 0 && e.ColumnIndex >= 0) g.Rows[e.RowIndex].Cells[e.ColumnIndex].ErrorText = e.Exception.Message; };
            }
        }

        int HandleOf(int rowIndex)
        {
            var g = Grid;
            return rowIndex < 0 || g == null || rowIndex >= g.Rows.Count ? GridControl.InvalidRowHandle : rowIndex;
        }
        int IndexOf(int rowHandle)
        {
            var g = Grid;
            return g != null && rowHandle >= 0 && rowHandle < g.Rows.Count ? rowHandle : -1;
        }
        GridColumn ColumnOf(int columnIndex) { return columnIndex < 0 || Grid == null ? null : Grid.Columns[columnIndex].Tag as GridColumn; }

        /// <summary>A look-up column (ColumnEdit with a DataSource) shows DisplayMember of its source's row whose ValueMember is the value; a click on its cell lists those rows to pick from.</summary>
        DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit LookupOf(int columnIndex)
        {
            var lookup = ColumnOf(columnIndex)?.ColumnEdit as DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit;
            return lookup?.DataSource == null ? null : lookup;
        }
        static IEnumerable<KeyValuePair<object, string>> LookupRows(DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit lookup)
        {
            var properties = ListBindingHelper.GetListItemProperties(lookup.DataSource);
            PropertyDescriptor value = properties.Find(lookup.ValueMember, true), text = properties.Find(lookup.DisplayMember, true);
            foreach (var item in (IList)ListBindingHelper.GetList(lookup.DataSource)) yield return new KeyValuePair<object, string>(value?.GetValue(item), Convert.ToString(text?.GetValue(item)));
        }

        void OnEditorTextChanged(object sender, EventArgs e)
        {
            var c = Grid?.CurrentCell;
            if (c != null) CellValueChanging?.Invoke(this, new CellValueChangedEventArgs(HandleOf(c.RowIndex), ColumnOf(c.ColumnIndex), Grid.EditingControl is CheckBox cb ? (object)cb.Checked : Grid.EditingControl?.Text));
        }

        void OnCurrentCellChanged(object sender, EventArgs e)
        {
            var c = Grid.CurrentCell;
            int handle = c == null ? GridControl.InvalidRowHandle : HandleOf(c.RowIndex);
            var column = c == null ? null : ColumnOf(c.ColumnIndex);
            if (handle != focusedRow && !reverting && !CloseRow(focusedRow))
            {
                int back = IndexOf(focusedRow);
                if (back >= 0 && c != null) { reverting = true; try { Grid.CurrentCell = Grid[c.ColumnIndex, back]; } finally { reverting = false; } return; }
            }
            if (reverting) return;
            if (handle != focusedRow) { focusedRow = handle; FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(handle)); }
            if (column != focusedColumn) { focusedColumn = column; if (column != null) FocusedColumnChanged?.Invoke(this, new FocusedColumnChangedEventArgs(column)); }
        }

        /// <summary>Raises ValidateRow for a changed row; false keeps the focus on it.</summary>
        bool CloseRow(int handle)
        {
            if (!rowDirty || handle == GridControl.InvalidRowHandle) return true;
            var g = Grid;
            int index = IndexOf(handle);
            var args = new ValidateRowEventArgs(handle, GetRow(handle));
            ValidateRow?.Invoke(this, args);
            if (args.Valid) { rowDirty = false; if (index >= 0) g.Rows[index].ErrorText = ""; Manager?.EndCurrentEdit(); return true; } // a valid row is posted to its source
            var ex = new InvalidRowExceptionEventArgs(handle, args.Row, args.ErrorText ?? "Invalid row");
            InvalidRowException?.Invoke(this, ex);
            switch (ex.ExceptionMode)
            {
                case ExceptionMode.Ignore: CancelUpdateCurrentRow(); return true;
                case ExceptionMode.ThrowException: throw new Exception(ex.ErrorText);
                case ExceptionMode.DisplayError:
                    if (index >= 0) g.Rows[index].ErrorText = ex.ErrorText;
                    // This only shows the text and keeps the focus on the row. DevExpress asks
                    // whether to correct the value, and answering no there discards the row's
                    // changes.
                    MessageBox.Show(ex.ErrorText);
                    return false;
                default: if (index >= 0) g.Rows[index].ErrorText = ex.ErrorText; return false;
            }
        }
        internal bool CloseFocusedRow() { Grid?.EndEdit(); return CloseRow(focusedRow); }

        CurrencyManager attached;
        /// <summary>A row added to the bound list (by the grid or by the project) gets InitNewRow.</summary>
        internal void Attach()
        {
            if (attached != null) attached.ListChanged -= OnListChanged;
            attached = Manager;
            if (attached != null) attached.ListChanged += OnListChanged;
        }
        void OnListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType != ListChangedType.ItemAdded || !IsNewItem(attached, e.NewIndex)) return;
            rowDirty = true;
            InitNewRow?.Invoke(this, new InitNewRowEventArgs(e.NewIndex));
        }

        /// <summary>A DataView also reports ItemAdded when a new row is committed; only a new one counts.</summary>
        /// <summary>No value (null) for a DataTable's auto-numbered column leaves the number the table gave the row.</summary>
        internal static bool KeepsOwnNumber(object row, string fieldName, object value)
        {
            return value == null && row is DataRowView drv && drv.Row.Table.Columns[fieldName]?.AutoIncrement == true;
        }

        internal static bool IsNewItem(CurrencyManager m, int index)
        {
            return index < 0 || index >= m.Count || !(m.List[index] is DataRowView drv) || drv.IsNew;
        }

        internal void Refit()
        {
            if (Grid == null) return;
            foreach (DataGridViewColumn c in Grid.Columns) if (c.Tag is GridColumn gc) { c.HeaderText = gc.Caption; c.ReadOnly = gc.OptionsColumn.ReadOnly; }
        }

        internal void PopulateColumns(object dataSource)
        {
            foreach (PropertyDescriptor p in ((CurrencyManager)new BindingContext()[dataSource]).GetItemProperties()) Columns.Add(new GridColumn { FieldName = p.Name, Visible = true });
        }

        CurrencyManager Manager
        {
            get
            {
                var g = Grid;
                if (g?.DataSource == null) return null;
                return (CurrencyManager)g.BindingContext?[g.DataSource, g.DataMember];
            }
        }

        public int RowCount => Manager?.Count ?? 0;

        public int FocusedRowHandle
        {
            get { return focusedRow; }
            set
            {
                int index = IndexOf(value);
                var g = Grid;
                if (index < 0 || g == null) return;
                var m = Manager;
                if (m != null && m.Position != index) m.Position = index; // the focused row is its source's current row
                int col = g.CurrentCell?.ColumnIndex ?? FirstVisibleColumn();
                if (col >= 0) g.CurrentCell = g[col, index];
                else { focusedRow = value; FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(value)); }
            }
        }
        int FirstVisibleColumn() { foreach (DataGridViewColumn c in Grid.Columns) if (c.Visible) return c.Index; return -1; }

        public GridColumn FocusedColumn
        {
            get { return focusedColumn; }
            set
            {
                var g = Grid;
                if (g == null || value == null) return;
                foreach (DataGridViewColumn c in g.Columns)
                    if (c.Tag == value) { int row = g.CurrentCell?.RowIndex ?? (g.Rows.Count > 0 ? 0 : -1); if (row >= 0) g.CurrentCell = g[c.Index, row]; }
            }
        }

        public bool IsNewItemRow(int rowHandle) { return rowHandle == GridControl.NewItemRowHandle; } // the grid shows no new item row

        internal object FocusedRowObject() { return GetRow(focusedRow); }
        object GetRow(int rowHandle)
        {
            var m = Manager;
            return m != null && rowHandle >= 0 && rowHandle < m.Count ? m.List[rowHandle] : null;
        }

        PropertyDescriptor Property(string fieldName) { return Manager?.GetItemProperties().Find(fieldName, true); }

        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            var row = GetRow(rowHandle);
            var p = Property(fieldName);
            return row == null || p == null ? null : p.GetValue(row);
        }
        public object GetRowCellValue(int rowHandle, GridColumn column) { return column == null ? null : GetRowCellValue(rowHandle, column.FieldName); }

        public void SetRowCellValue(int rowHandle, string fieldName, object value)
        {
            var row = GetRow(rowHandle);
            var p = Property(fieldName);
            if (row == null || p == null || KeepsOwnNumber(row, fieldName, value)) return;
            p.SetValue(row, value ?? DBNull.Value);
            rowDirty = true;
            int index = IndexOf(rowHandle);
            if (index >= 0)
                foreach (DataGridViewColumn c in Grid.Columns) // the grid's cell too, or it writes its old value back
                    if (c.DataPropertyName == fieldName) { reverting = true; try { Grid[c.Index, index].Value = value; } finally { reverting = false; } }
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(rowHandle, Columns.ColumnByFieldName(fieldName), value));
        }
        public void SetRowCellValue(int rowHandle, GridColumn column, object value) { if (column != null) SetRowCellValue(rowHandle, column.FieldName, value); }

        public void AddNewRow()
        {
            var m = Manager;
            if (m == null) return;
            if (m.List is IBindingList list) list.AddNew(); else m.AddNew();
            if (Grid.Rows.Count < m.Count) m.Refresh(); // Mono's DataGridView misses rows added by AddNew
            FocusedRowHandle = m.Count - 1;
        }
        public void DeleteRow(int rowHandle)
        {
            var m = Manager;
            if (m == null || rowHandle < 0 || rowHandle >= m.Count) return;
            m.RemoveAt(rowHandle);
        }
        public void HideEditor() { Grid?.CancelEdit(); Grid?.EndEdit(); }
        public void CancelUpdateCurrentRow()
        {
            Grid?.CancelEdit();
            Manager?.CancelCurrentEdit();
            rowDirty = false;
        }
        public void ClearSelection() { Grid?.ClearSelection(); }
        public void SetColumnError(GridColumn column, string errorText)
        {
            var g = Grid;
            if (g?.CurrentCell == null) return;
            var row = g.Rows[g.CurrentCell.RowIndex];
            if (column == null) { row.ErrorText = errorText; return; }
            foreach (DataGridViewColumn c in g.Columns) if (c.Tag == column) row.Cells[c.Index].ErrorText = errorText;
        }
        public void ClearColumnErrors()
        {
            var g = Grid;
            if (g == null) return;
            foreach (DataGridViewRow r in g.Rows) { r.ErrorText = ""; foreach (DataGridViewCell c in r.Cells) c.ErrorText = ""; }
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public enum GridHitTest { None, RowIndicator, RowCell, Row }

    public class GridHitInfo
    {
        public Point HitPoint { get; set; }
        public bool InRow { get; set; }
        public int RowHandle { get; set; }
        public GridHitTest HitTest { get; set; }
    }
}
