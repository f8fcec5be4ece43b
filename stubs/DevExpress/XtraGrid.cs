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
    public enum ColumnGroupInterval { Default, Value, Date, DateMonth, DateYear, DateRange, Alphabetical, DisplayText }
    public enum ColumnSortMode { Default, Value, DisplayText, Custom }

    public class GridSummaryItem
    {
        public GridSummaryItem() { }
        public GridSummaryItem(DevExpress.Data.SummaryItemType summaryType, string fieldName, string displayFormat) { SummaryType = summaryType; FieldName = fieldName; DisplayFormat = displayFormat; }
        public DevExpress.Data.SummaryItemType SummaryType { get; set; }
        public string FieldName { get; set; }
        public string DisplayFormat { get; set; }
    }

    public class GridGroupSummaryItem : GridSummaryItem
    {
        public GridGroupSummaryItem(DevExpress.Data.SummaryItemType summaryType, string fieldName, GridColumn showInColumn, string displayFormat) : base(summaryType, fieldName, displayFormat) { }
    }

    public class GridSummaryItemCollection : List<GridSummaryItem>
    {
        public void AddRange(GridSummaryItem[] items) { base.AddRange(items); }
    }

    public class NavigatorButtonOptions
    {
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
    }

    public class NavigatorButtons
    {
        public NavigatorButtonOptions Append { get; } = new NavigatorButtonOptions();
        public NavigatorButtonOptions CancelEdit { get; } = new NavigatorButtonOptions();
        public NavigatorButtonOptions Edit { get; } = new NavigatorButtonOptions();
        public NavigatorButtonOptions EndEdit { get; } = new NavigatorButtonOptions();
        public NavigatorButtonOptions NextPage { get; } = new NavigatorButtonOptions();
        public NavigatorButtonOptions PrevPage { get; } = new NavigatorButtonOptions();
        public NavigatorButtonOptions Remove { get; } = new NavigatorButtonOptions();
    }

    public class GridControlNavigator
    {
        public NavigatorButtons Buttons { get; } = new NavigatorButtons();
        public Padding Margin { get; set; }
        public string TextStringFormat { get; set; }
    }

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
        public ViewRepositoryCollection ViewCollection { get { return Views; } }
        public GridControlNavigator EmbeddedNavigator { get; } = new GridControlNavigator();
        public bool UseEmbeddedNavigator { get; set; }
        public DevExpress.XtraEditors.Repository.RepositoryItemCollection RepositoryItems { get; } = new DevExpress.XtraEditors.Repository.RepositoryItemCollection();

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
        public DefaultBoolean AllowSort { get; set; }
        public bool AllowEdit { get; set; } = true;
        public bool ReadOnly { get { return readOnly; } set { readOnly = value; Column?.View?.Refit(); } }
    }

    public class GridColumnSortInfo
    {
        public GridColumnSortInfo(GridColumn column, DevExpress.Data.ColumnSortOrder sortOrder) { Column = column; SortOrder = sortOrder; }
        public GridColumn Column { get; }
        public DevExpress.Data.ColumnSortOrder SortOrder { get; }
    }

    public class GridColumnSortInfoCollection : List<GridColumnSortInfo>
    {
        public void AddRange(GridColumnSortInfo[] infos) { base.AddRange(infos); }
    }

    public class LayoutViewColumn : GridColumn
    {
        public DevExpress.XtraGrid.Views.Layout.LayoutViewField LayoutViewField { get; set; }
    }

    public class GridColumn
    {
        public string Name { get; set; }
        public int Width { get; set; }
        public int MinWidth { get; set; }
        public int VisibleIndex { get { return Visible ? 0 : -1; } set { Visible = value >= 0; } }
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public DevExpress.XtraEditors.Repository.RepositoryItem ColumnEdit { get; set; }
        public ColumnGroupInterval GroupInterval { get; set; }
        public ColumnSortMode SortMode { get; set; }
        public GridSummaryItemCollection Summary { get; } = new GridSummaryItemCollection();
        public DevExpress.Data.UnboundColumnType UnboundType { get; set; }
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
