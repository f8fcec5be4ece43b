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
    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle) { PrevFocusedRowHandle = prevFocusedRowHandle; FocusedRowHandle = focusedRowHandle; }
        public int PrevFocusedRowHandle { get; }
        public int FocusedRowHandle { get; }
    }
    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public class FocusedColumnChangedEventArgs : EventArgs
    {
        public FocusedColumnChangedEventArgs(GridColumn prevFocusedColumn, GridColumn focusedColumn) { PrevFocusedColumn = prevFocusedColumn; FocusedColumn = focusedColumn; }
        public GridColumn PrevFocusedColumn { get; }
        public GridColumn FocusedColumn { get; }
    }
    public delegate void FocusedColumnChangedEventHandler(object sender, FocusedColumnChangedEventArgs e);

    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value) { RowHandle = rowHandle; Column = column; Value = value; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object Value { get; }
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
        public string WindowCaption { get; set; } = "Error";
        public ExceptionMode ExceptionMode { get; set; } = ExceptionMode.DisplayError;
    }
    public delegate void InvalidRowExceptionEventHandler(object sender, InvalidRowExceptionEventArgs e);

    public class BaseView : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public virtual GridControl GridControl { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class ColumnView : BaseView { }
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

    public class GridViewAppearances
    {
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject Row { get; } = new AppearanceObject();
    }

    public class GridOptionsView
    {
        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowAutoFilterRow { get; set; }
        public bool ColumnAutoWidth { get; set; } = true;
        public NewItemRowPosition NewItemRowPosition { get; set; }
    }
    public enum NewItemRowPosition { None, Top, Bottom }

    public class GridOptionsBehavior
    {
        public bool Editable { get; set; } = true;
    }

    public class GridView : ColumnView
    {
        GridControl grid;
        int focusedRow = GridControl.InvalidRowHandle;
        GridColumn focusedColumn;
        bool rowDirty, reverting;

        public GridView() { Columns = new GridColumnCollection(this); }
        public GridColumnCollection Columns { get; }
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();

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

        DataGridView Grid => grid?.Grid;

        public override GridControl GridControl
        {
            get { return grid; }
            set
            {
                if (grid == value) return;
                grid = value;
                var g = Grid;
                if (g == null) return;
                g.CurrentCellChanged += OnCurrentCellChanged;
                g.EditingControlShowing += (s, e) =>
                {
                    e.Control.TextChanged -= OnEditorTextChanged;
                    e.Control.TextChanged += OnEditorTextChanged;
                    ShownEditor?.Invoke(this, EventArgs.Empty);
                };
                g.CellEndEdit += (s, e) => HiddenEditor?.Invoke(this, EventArgs.Empty);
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
                g.DataError += (s, e) => { e.ThrowException = false; g.Rows[e.RowIndex].Cells[e.ColumnIndex].ErrorText = e.Exception.Message; };
            }
        }

        int HandleOf(int rowIndex)
        {
            var g = Grid;
            if (rowIndex < 0 || g == null || rowIndex >= g.Rows.Count) return GridControl.InvalidRowHandle;
            return g.Rows[rowIndex].IsNewRow ? GridControl.NewItemRowHandle : rowIndex;
        }
        int IndexOf(int rowHandle)
        {
            var g = Grid;
            if (g == null) return -1;
            if (rowHandle == GridControl.NewItemRowHandle) return g.AllowUserToAddRows ? g.Rows.Count - 1 : -1;
            return rowHandle >= 0 && rowHandle < g.Rows.Count ? rowHandle : -1;
        }
        GridColumn ColumnOf(int columnIndex) { return columnIndex < 0 || Grid == null ? null : Grid.Columns[columnIndex].Tag as GridColumn; }

        void OnEditorTextChanged(object sender, EventArgs e)
        {
            var c = Grid?.CurrentCell;
            if (c != null) CellValueChanging?.Invoke(this, new CellValueChangedEventArgs(HandleOf(c.RowIndex), ColumnOf(c.ColumnIndex), ((Control)sender).Text));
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
            if (handle != focusedRow) { int old = focusedRow; focusedRow = handle; FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(old, handle)); }
            if (column != focusedColumn) { var old = focusedColumn; focusedColumn = column; FocusedColumnChanged?.Invoke(this, new FocusedColumnChangedEventArgs(old, column)); }
        }

        /// <summary>Raises ValidateRow for a changed row; false keeps the focus on it.</summary>
        bool CloseRow(int handle)
        {
            if (!rowDirty || handle == GridControl.InvalidRowHandle) return true;
            var g = Grid;
            int index = IndexOf(handle);
            var args = new ValidateRowEventArgs(handle, GetRow(handle));
            ValidateRow?.Invoke(this, args);
            if (args.Valid) { rowDirty = false; if (index >= 0) g.Rows[index].ErrorText = ""; return true; }
            var ex = new InvalidRowExceptionEventArgs(handle, args.Row, args.ErrorText ?? "Invalid row");
            InvalidRowException?.Invoke(this, ex);
            switch (ex.ExceptionMode)
            {
                case ExceptionMode.Ignore: CancelUpdateCurrentRow(); return true;
                case ExceptionMode.ThrowException: throw new Exception(ex.ErrorText);
                case ExceptionMode.DisplayError:
                    if (index >= 0) g.Rows[index].ErrorText = ex.ErrorText;
                    MessageBox.Show(ex.ErrorText, ex.WindowCaption);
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
        internal static bool IsNewItem(CurrencyManager m, int index)
        {
            return index < 0 || index >= m.Count || !(m.List[index] is DataRowView drv) || drv.IsNew;
        }

        internal void Refit()
        {
            if (Grid == null) return;
            foreach (DataGridViewColumn c in Grid.Columns) if (c.Tag is GridColumn gc) c.HeaderText = gc.Caption;
        }

        internal void PopulateColumns(object dataSource, string dataMember)
        {
            var props = ((CurrencyManager)new BindingContext()[dataSource, dataMember ?? ""]).GetItemProperties();
            int i = 0;
            foreach (PropertyDescriptor p in props) Columns.Add(new GridColumn { FieldName = p.Name, VisibleIndex = i++ });
        }
        public void PopulateColumns() { if (grid?.DataSource != null) PopulateColumns(grid.DataSource, grid.DataMember); grid?.Bind(); }

        CurrencyManager Manager
        {
            get
            {
                var g = Grid;
                if (g?.DataSource == null) return null;
                return (CurrencyManager)g.BindingContext[g.DataSource, g.DataMember];
            }
        }

        public int RowCount => Manager?.Count ?? 0;
        public int DataRowCount => RowCount;

        public int FocusedRowHandle
        {
            get { return focusedRow; }
            set
            {
                int index = IndexOf(value);
                var g = Grid;
                if (index < 0 || g == null) return;
                int col = g.CurrentCell?.ColumnIndex ?? FirstVisibleColumn();
                if (col >= 0) g.CurrentCell = g[col, index];
                else { int old = focusedRow; focusedRow = value; FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(old, value)); }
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

        public bool IsNewItemRow(int rowHandle) { return rowHandle == GridControl.NewItemRowHandle; }
        public bool IsValidRowHandle(int rowHandle) { return IndexOf(rowHandle) >= 0; }

        public object GetRow(int rowHandle)
        {
            var m = Manager;
            if (m == null) return null;
            if (rowHandle == GridControl.NewItemRowHandle) { int i = IndexOf(rowHandle); return i >= 0 ? Grid.Rows[i].DataBoundItem : null; }
            return rowHandle >= 0 && rowHandle < m.Count ? m.List[rowHandle] : null;
        }
        public DataRow GetDataRow(int rowHandle) { return (GetRow(rowHandle) as DataRowView)?.Row; }
        public object GetFocusedRow() { return GetRow(FocusedRowHandle); }

        PropertyDescriptor Property(string fieldName) { return Manager?.GetItemProperties().Find(fieldName, true); }

        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            var row = GetRow(rowHandle);
            var p = Property(fieldName);
            return row == null || p == null ? null : p.GetValue(row);
        }
        public object GetRowCellValue(int rowHandle, GridColumn column) { return column == null ? null : GetRowCellValue(rowHandle, column.FieldName); }
        public object GetFocusedRowCellValue(string fieldName) { return GetRowCellValue(FocusedRowHandle, fieldName); }

        public void SetRowCellValue(int rowHandle, string fieldName, object value)
        {
            var row = GetRow(rowHandle);
            var p = Property(fieldName);
            if (row == null || p == null) return;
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
        public void CloseEditor() { Grid?.EndEdit(); }
        public bool PostEditor() { return Grid == null || Grid.EndEdit(); }
        public void CancelUpdateCurrentRow()
        {
            Grid?.CancelEdit();
            Manager?.CancelCurrentEdit();
            rowDirty = false;
        }
        public bool UpdateCurrentRow() { Grid?.EndEdit(); Manager?.EndCurrentEdit(); rowDirty = false; return true; }
        public void ClearSelection() { Grid?.ClearSelection(); }
        public void SelectRow(int rowHandle) { int i = IndexOf(rowHandle); if (i >= 0) Grid.Rows[i].Selected = true; }
        public void RefreshData() { grid?.RefreshDataSource(); }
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
