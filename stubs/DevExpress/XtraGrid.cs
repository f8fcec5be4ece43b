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

    public class GridColumnSummaryItem : GridSummaryItem
    {
        public GridColumnSummaryItem(DevExpress.Data.SummaryItemType summaryType, string fieldName, string displayFormat) : base(summaryType, fieldName, displayFormat) { }
    }

    public class GridGroupSummaryItem : GridSummaryItem
    {
        /// <summary>
        /// showInColumn is ignored in this stub. DevExpress keeps it as the column under which the
        /// group summary is shown.
        /// </summary>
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

    public class GridControl : UserControl, ISupportInitialize
    {
        public const int NewItemRowHandle = -2147483647;
        public const int AutoFilterRowHandle = -2147483646;
        public const int InvalidRowHandle = -2147483648;
        internal readonly DataGridView Grid = new DataGridView
        {
            Dock = DockStyle.Fill, AutoGenerateColumns = false, SelectionMode = DataGridViewSelectionMode.CellSelect,
            BackgroundColor = SystemColors.Window, RowHeadersWidth = 24,
        };
        object dataSource;
        BaseView mainView;

        public GridControl() { Controls.Add(Grid); }
        public ControlNavigator EmbeddedNavigator { get; } = new ControlNavigator();
        public DevExpress.XtraEditors.Repository.RepositoryItemCollection RepositoryItems { get; } = new DevExpress.XtraEditors.Repository.RepositoryItemCollection();
        public ViewRepositoryCollection ViewCollection => Views;
        public GridLevelTree LevelTree { get; } = new GridLevelTree();
        public bool ShowOnlyPredefinedDetails { get; set; }
        public bool UseEmbeddedNavigator { get; set; }
        /// <summary>The view whose grid has the focus: a detail level's, else the main view.</summary>
        public BaseView FocusedView
        {
            get { foreach (var n in LevelTree.Nodes) if (n.Grid != null && n.Grid.ContainsFocus) return n.LevelTemplate; return mainView; }
        }
        TabControl details;
        /// <summary>Shows the detail levels of the focused master row below it, while the main view lets it expand.</summary>
        void BindDetails(GridView master)
        {
            if (LevelTree.Nodes.Count == 0) return;
            if (details == null)
            {
                // DevExpress draws a detail view nested under its expanded master row. Here every
                // level is a tab page of one TabControl docked under the main grid, and the result
                // of ExpandMasterRow only enables or disables those tabs.
                details = new TabControl { Dock = DockStyle.Bottom, Height = Math.Max(120, Height / 2) };
                Controls.Add(details);
                Grid.BringToFront();
                master.FocusedRowChanged += (s, e) =>
                {
                    foreach (var n in LevelTree.Nodes) BindNode(n, master);
                    details.Enabled = master.ExpandMasterRow(e.FocusedRowHandle);
                };
            }
            foreach (var node in LevelTree.Nodes) BindNode(node, master);
        }

        /// <summary>Shows the focused master row's child rows of the node's relation (a new one gets the master's key).</summary>
        void BindNode(GridLevelNode node, GridView master)
        {
            var view = node.LevelTemplate as GridView;
            if (view == null) return;
            if (node.Grid == null)
            {
                node.Grid = new DataGridView { Dock = DockStyle.Fill, AutoGenerateColumns = false, BackgroundColor = SystemColors.Window, RowHeadersWidth = 24, AllowUserToAddRows = false };
                var page = new TabPage();
                page.Controls.Add(node.Grid);
                view.ShowNewItemRow(page, node.Grid);
                details.TabPages.Add(page);
                view.detailGrid = node.Grid;
                view.Wire(node.Grid);
            }
            node.Grid.Parent.Text = view.ViewCaption ?? node.RelationName;
            if (node.Grid.DataSource != null) view.CloseFocusedRow(); // leaving the master row posts its detail's row
            node.Grid.DataSource = null;
            node.Grid.Columns.Clear();
            var current = master.FocusedRowObject() as DataRowView;
            if (current == null || !current.Row.Table.ChildRelations.Contains(node.RelationName)) return; // bound when a master row gets the focus
            DataView rows = current.CreateChildView(node.RelationName);
            if (view.Columns.Count == 0) view.PopulateColumns(rows);
            foreach (GridColumn c in view.Columns) if (c.Visible) node.Grid.Columns.Add(c.CreateGridColumn(rows));
            node.Grid.DataSource = rows; // rows are added by AddNewRow, as in the main view
            view.Attach();
        }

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
            view.Wire(Grid);
            Grid.DataSource = null;
            Grid.Columns.Clear();
            if (dataSource == null) return;
            if (view.Columns.Count == 0) view.PopulateColumns(dataSource);
            foreach (GridColumn c in view.Columns) if (c.Visible) Grid.Columns.Add(c.CreateGridColumn(dataSource));
            Grid.AllowUserToAddRows = false; // a GridView has no new item row unless asked for one
            view.ShowNewItemRow(this, Grid);
            Grid.DataSource = dataSource;
            view.Attach();
            BindDetails(view);
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            base.OnValidating(e);
            foreach (var n in LevelTree.Nodes) if (!e.Cancel && n.Grid != null && n.LevelTemplate is GridView d && !d.CloseFocusedRow()) e.Cancel = true; // a detail's row is posted too
            if (!e.Cancel && mainView is GridView v && !v.CloseFocusedRow()) e.Cancel = true;
        }

        public void BeginInit() { }
        public void EndInit() { Bind(); }
    }

    /// <summary>The grid's record navigator; the grid shows none.</summary>
    public class ControlNavigator
    {
        public NavigatorButtons Buttons { get; } = new NavigatorButtons();
        public Padding Margin { get; set; }
        public string TextStringFormat { get; set; }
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
        public bool ReadOnly { get { return readOnly; } set { readOnly = value; Column?.View?.Refit(); } }
        public bool AllowEdit { get { return !ReadOnly; } set { ReadOnly = !value; } }
    }

    public class LayoutViewColumn : GridColumn
    {
        public DevExpress.XtraGrid.Views.Layout.LayoutViewField LayoutViewField { get; set; }
    }

    public class GridColumn
    {
        public int MinWidth { get; set; }
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public ColumnGroupInterval GroupInterval { get; set; }
        public GridSummaryItemCollection Summary { get; } = new GridSummaryItemCollection();
        public DevExpress.Data.UnboundColumnType UnboundType { get; set; }
        string caption;
        public string FieldName { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// VisibleIndex reads 0 for every visible column and -1 for a hidden one, so an order set
        /// through it is lost and columns show in collection order. In DevExpress it is the
        /// column's position among the visible columns.
        /// </summary>
        public int VisibleIndex { get { return Visible ? 0 : -1; } set { Visible = value >= 0; } }
        /// <summary>
        /// Width and MinWidth are stored but never given to the DataGridView column. DevExpress
        /// sizes the column by them.
        /// </summary>
        public int Width { get; set; } = 75;
        public string ToolTip { get; set; }
        public ColumnSortMode SortMode { get; set; }
        /// <summary>
        /// ColumnEdit is not used as the cell editor here: CreateGridColumn makes a check box for a
        /// bool field and a text box for any other. DevExpress edits the column's cells with this
        /// repository item.
        /// </summary>
        public DevExpress.XtraEditors.Repository.RepositoryItem ColumnEdit { get; set; }
        public string Caption { get { return caption ?? FieldName; } set { caption = value; View?.Refit(); } }
        public GridColumn() { OptionsColumn = new OptionsColumn { Column = this }; }
        public bool Visible { get; set; } // a column made in code shows once made visible
        public OptionsColumn OptionsColumn { get; }
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        internal GridView View;
        /// <summary>The grid's column; a bool field's is a check box, as the grid's own editor for it.</summary>
        internal DataGridViewColumn CreateGridColumn(object dataSource)
        {
            var col = ListBindingHelper.GetListItemProperties(dataSource).Find(FieldName, true)?.PropertyType == typeof(bool) ? new DataGridViewCheckBoxColumn() : (DataGridViewColumn)new DataGridViewTextBoxColumn();
            col.DataPropertyName = FieldName;
            col.HeaderText = Caption;
            col.Name = FieldName;
            col.Tag = this;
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
