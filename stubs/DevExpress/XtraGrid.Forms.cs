// Stand-in for DevExpress (DevExpress.XtraGrid): detail levels (a master row's child rows through a
// DataSet relation), the card view and column sorting that the Scheduler's forms use.
using System.Collections.Generic;
using System.Windows.Forms;

namespace DevExpress.Data
{
    public enum ColumnSortOrder { None, Ascending, Descending }
}

namespace DevExpress.XtraGrid
{
    /// <summary>A detail level: LevelTemplate shows the focused master row's rows of the relation RelationName.</summary>
    public class GridLevelNode
    {
        public Views.Base.BaseView LevelTemplate { get; set; }
        public string RelationName { get; set; }
        public List<GridLevelNode> Nodes { get; } = new List<GridLevelNode>();
        internal DataGridView Grid;
    }

    public class GridLevelTree
    {
        public List<GridLevelNode> Nodes { get; } = new List<GridLevelNode>();
    }
}

namespace DevExpress.XtraGrid.Columns
{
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
}

namespace DevExpress.XtraGrid.Views.Card
{
    /// <summary>Cards are shown as the rows of a plain grid.</summary>
    public class CardView : Grid.GridView
    {
        public int CardWidth { get; set; }
        public int FocusedCardTopFieldIndex { get; set; }
        public int MaximumCardColumns { get; set; }
        public int MaximumCardRows { get; set; }
    }
}
