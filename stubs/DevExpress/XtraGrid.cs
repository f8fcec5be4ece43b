// Stand-in for DevExpress (DevExpress.XtraGrid): GridControl shows its GridView's rows in a DataGridView
// bound to the DataSource the project gives it; edits go straight into that data.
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
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public class GridControl : UserControl, ISupportInitialize
    {
        public const int NewItemRowHandle = -2147483647;
        public const int InvalidRowHandle = -2147483648;
        internal readonly DataGridView Grid = new DataGridView
        {
            Dock = DockStyle.Fill, AutoGenerateColumns = false, SelectionMode = DataGridViewSelectionMode.CellSelect,
            BackgroundColor = SystemColors.Window, RowHeadersWidth = 24,
        };
        object dataSource;
        BaseView mainView;

        public GridControl() { Controls.Add(Grid); }

        public ViewRepositoryCollection Views { get; } = new ViewRepositoryCollection();

        public BaseView MainView
        {
            get { return mainView; }
            set
            {
                mainView = value;
                if (value != null) { value.GridControl = this; if (!Views.Contains(value)) Views.Add(value); }
                Bind();
            }
        }
        public object DataSource { get { return dataSource; } set { dataSource = value; Bind(); } }

        public void RefreshDataSource()
        {
            Grid.Refresh();
            if (Grid.DataSource != null) (BindingContext?[Grid.DataSource] as CurrencyManager)?.Refresh();
        }

        internal void Bind()
        {
            var view = mainView as GridView;
            if (view == null) return;
            Grid.DataSource = null;
            Grid.Columns.Clear();
            if (dataSource == null) return;
            if (view.Columns.Count == 0) view.PopulateColumns(dataSource);
            foreach (GridColumn c in view.Columns) if (c.Visible) Grid.Columns.Add(c.CreateGridColumn());
            Grid.AllowUserToAddRows = false; // a GridView has no new item row unless asked for one
            Grid.DataSource = dataSource;
            view.Attach();
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            base.OnValidating(e);
            if (!e.Cancel && mainView is GridView v && !v.CloseFocusedRow()) e.Cancel = true;
        }

        public void BeginInit() { }
        public void EndInit() { Bind(); }
    }

    public class ViewRepositoryCollection : List<BaseView>
    {
        public void AddRange(BaseView[] views) { base.AddRange(views); }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        bool readOnly;
        internal GridColumn Column;
        public bool ReadOnly { get { return readOnly; } set { readOnly = value; Column?.View?.Refit(); } }
    }

    public class GridColumn
    {
        string caption;
        public string FieldName { get; set; }
        public string Caption { get { return caption ?? FieldName; } set { caption = value; View?.Refit(); } }
        public GridColumn() { OptionsColumn = new OptionsColumn { Column = this }; }
        public bool Visible { get; set; } // a column made in code shows once made visible
        public OptionsColumn OptionsColumn { get; }
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        internal GridView View;
        internal DataGridViewColumn CreateGridColumn()
        {
            var col = new DataGridViewTextBoxColumn { DataPropertyName = FieldName, HeaderText = Caption, Name = FieldName, Tag = this };
            col.ReadOnly = OptionsColumn.ReadOnly;
            if (!string.IsNullOrEmpty(DisplayFormat.FormatString)) col.DefaultCellStyle.Format = DisplayFormat.FormatString;
            return col;
        }
    }

    public class GridColumnCollection : IEnumerable<GridColumn>
    {
        readonly List<GridColumn> list = new List<GridColumn>();
        readonly GridView view;
        internal GridColumnCollection(GridView view) { this.view = view; }
        public int Count => list.Count;
        public GridColumn this[int index] => list[index];
        public GridColumn this[string fieldName] => ColumnByFieldName(fieldName);
        public GridColumn ColumnByFieldName(string fieldName) { return list.Find(c => c.FieldName == fieldName); }
        public GridColumn Add(GridColumn column) { column.View = view; list.Add(column); view.Refit(); return column; }
        public void AddRange(GridColumn[] columns) { foreach (var c in columns) { c.View = view; list.Add(c); } view.Refit(); }
        public void Clear() { list.Clear(); }
        public IEnumerator<GridColumn> GetEnumerator() { return list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
    }
}
