// Stand-in for DevExpress (DevExpress.XtraPivotGrid): a pivot grid totals its data source's rows: one line per
// value of its row-area field, one column per (grouped) value of its column-area field, each cell the sum of
// the data-area field. The totals are shown in a DataGridView and handed to a chart bound to the grid.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraPivotGrid
{
    public enum PivotArea { RowArea, ColumnArea, FilterArea, DataArea }
    public enum PivotGroupInterval { Default, Date, DateDay, DateDayOfWeek, DateDayOfYear, DateWeekOfMonth, DateWeekOfYear, DateMonth, DateQuarter, DateYear }
    public enum PivotSortOrder { Ascending, Descending }

    public class PivotGridField : Component
    {
        public PivotArea Area { get; set; } = PivotArea.FilterArea;
        public int AreaIndex { get; set; }
        public string Caption { get; set; }
        public string FieldName { get; set; }
        public string Name { get; set; }
        public string UnboundFieldName { get; set; }
        public PivotGroupInterval GroupInterval { get; set; }
        public int GroupIntervalNumericRange { get; set; }
        public PivotSortOrder SortOrder { get; set; }
        public FormatInfo ValueFormat { get; } = new FormatInfo();

        /// <summary>The value a row falls under: the field's value, grouped by its date interval.</summary>
        internal object Group(object value)
        {
            if (!(value is DateTime d)) return value;
            // DateDayOfYear, DateWeekOfYear and GroupIntervalNumericRange are not handled and fall
            // to the default, so the raw value is used, whereas DevExpress groups by them.
            switch (GroupInterval)
            {
                case PivotGroupInterval.Date: return d.Date;
                case PivotGroupInterval.DateDay: return d.Day;
                case PivotGroupInterval.DateYear: return d.Year;
                case PivotGroupInterval.DateMonth: return d.Month;
                case PivotGroupInterval.DateQuarter: return (d.Month - 1) / 3 + 1;
                case PivotGroupInterval.DateWeekOfMonth: return (d.Day - 1) / 7 + 1;
                case PivotGroupInterval.DateDayOfWeek: return d.DayOfWeek;
                default: return value;
            }
        }

        internal string Text(object group)
        {
            if (group is DateTime d && GroupInterval == PivotGroupInterval.Date) return d.ToShortDateString();
            // Only a Custom ValueFormat is honoured; Numeric and DateTime format types give the
            // plain Convert.ToString text, unlike DevExpress.
            return ValueFormat.FormatType == FormatType.Custom && !string.IsNullOrEmpty(ValueFormat.FormatString) ? string.Format(ValueFormat.FormatString, group) : Convert.ToString(group);
        }
    }

    public class PivotGridFieldCollection : List<PivotGridField>
    {
        public void AddRange(PivotGridField[] fields) { base.AddRange(fields); }
    }

    public class PivotGridGroup
    {
        public string Caption { get; set; }
        public List<PivotGridField> Fields { get; } = new List<PivotGridField>();
        public object Hierarchy { get; set; }
    }

    public class PivotGridGroupCollection : List<PivotGridGroup>
    {
        public void AddRange(PivotGridGroup[] groups) { base.AddRange(groups); }
    }

    public class PivotGridOptionsChartDataSource
    {
        public bool ProvideDataByColumns { get; set; } = true;
    }

    public class PivotGridOptionsPrint
    {
        public DefaultBoolean PrintFilterHeaders { get; set; }
        public bool PrintUnusedFilterFields { get; set; }
    }

    public class PivotGridOptionsView
    {
        public bool ShowColumnTotals { get; set; } = true;
        public bool ShowDataHeaders { get; set; } = true;
        public bool ShowRowGrandTotals { get; set; } = true;
        public bool ShowColumnGrandTotals { get; set; } = true;
    }

    public class PivotGridControl : UserControl, ISupportInitialize
    {
        readonly DataGridView grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells };
        object dataSource;
        int updating;

        public PivotGridControl() { Controls.Add(grid); }
        public PivotGridFieldCollection Fields { get; } = new PivotGridFieldCollection();
        public PivotGridGroupCollection Groups { get; } = new PivotGridGroupCollection();
        public PivotGridOptionsChartDataSource OptionsChartDataSource { get; } = new PivotGridOptionsChartDataSource();
        public PivotGridOptionsPrint OptionsPrint { get; } = new PivotGridOptionsPrint();
        public PivotGridOptionsView OptionsView { get; } = new PivotGridOptionsView();
        public ToolTipController ToolTipController { get; set; }
        /// <summary>Raised when the totals were worked out again.</summary>
        internal event EventHandler Totalled;

        public object DataSource
        {
            get { return dataSource; }
            set
            {
                if (dataSource is IBindingList old) old.ListChanged -= SourceChanged;
                dataSource = value;
                if (value is IBindingList list) list.ListChanged += SourceChanged;
                Total();
            }
        }
        void SourceChanged(object sender, ListChangedEventArgs e) { Total(); }
        public void BeginUpdate() { updating++; }
        public void EndUpdate() { if (updating > 0 && --updating == 0) Total(); }
        public void BeginInit() { }
        public void EndInit() { Total(); }

        /// <summary>
        /// Only the first field of an area, by AreaIndex, is used, so extra row, column or data
        /// fields and all filter fields are ignored, unlike DevExpress, which nests them and
        /// filters by them.
        /// </summary>
        PivotGridField In(PivotArea area) { return Fields.Where(f => f.Area == area).OrderBy(f => f.AreaIndex).FirstOrDefault(); }

        IEnumerable<object> Rows()
        {
            IList list = dataSource is IListSource ls ? ls.GetList() : dataSource as IList;
            return list == null ? Enumerable.Empty<object>() : list.Cast<object>();
        }

        static object Value(object row, string field)
        {
            if (row == null || string.IsNullOrEmpty(field)) return null;
            var p = TypeDescriptor.GetProperties(row).Find(field, true);
            object v = p?.GetValue(row);
            return v == DBNull.Value ? null : v;
        }

        /// <summary>(row group, column group, sum) of the data source's rows.</summary>
        internal List<Tuple<object, object, decimal>> Totals()
        {
            PivotGridField row = In(PivotArea.RowArea), column = In(PivotArea.ColumnArea), data = In(PivotArea.DataArea);
            var sums = new Dictionary<Tuple<object, object>, decimal>();
            foreach (var r in Rows())
            {
                object rv = row == null ? "" : row.Group(Value(r, row.FieldName)) ?? "";
                object cv = column == null ? "" : column.Group(Value(r, column.FieldName)) ?? "";
                object dv = data == null ? 1 : Value(r, data.FieldName);
                var key = Tuple.Create(rv, cv);
                decimal sum;
                sums.TryGetValue(key, out sum);
                sums[key] = sum + (dv == null ? 0 : Convert.ToDecimal(dv));
            }
            return sums.Select(s => Tuple.Create(s.Key.Item1, s.Key.Item2, s.Value)).ToList();
        }

        internal string RowText(object v) { var f = In(PivotArea.RowArea); return f == null ? Convert.ToString(v) : f.Text(v); }
        internal string ColumnText(object v) { var f = In(PivotArea.ColumnArea); return f == null ? Convert.ToString(v) : f.Text(v); }

        void Total()
        {
            if (updating > 0) return;
            var totals = Totals();
            var table = new DataTable();
            table.Columns.Add(In(PivotArea.RowArea)?.Caption ?? "");
            var columns = totals.Select(t => t.Item2).Distinct().OrderBy(c => c is IComparable ? c : Convert.ToString(c)).ToList();
            foreach (var c in columns) table.Columns.Add(ColumnText(c) ?? "", typeof(decimal));
            if (OptionsView.ShowRowGrandTotals) table.Columns.Add("Grand Total", typeof(decimal));
            // Rows are always sorted by their text in ascending order and SortOrder is ignored;
            // for example, the month groups 10, 2 and 9 come out as 10, 2, 9.
            foreach (var r in totals.Select(t => t.Item1).Distinct().OrderBy(v => Convert.ToString(v)))
            {
                var line = table.NewRow();
                line[0] = RowText(r);
                decimal all = 0;
                for (int i = 0; i < columns.Count; i++)
                {
                    var cell = totals.FirstOrDefault(t => Equals(t.Item1, r) && Equals(t.Item2, columns[i]));
                    if (cell != null) { line[i + 1] = cell.Item3; all += cell.Item3; }
                }
                if (OptionsView.ShowRowGrandTotals) line[table.Columns.Count - 1] = all;
                table.Rows.Add(line);
            }
            // ShowColumnTotals is never read in this stub, and the grand-total captions are the
            // fixed English text "Grand Total".
            if (OptionsView.ShowColumnGrandTotals && table.Rows.Count > 0)
            {
                var line = table.NewRow();
                line[0] = "Grand Total";
                for (int i = 1; i < table.Columns.Count; i++) line[i] = table.Rows.Cast<DataRow>().Sum(x => x[i] == DBNull.Value ? 0 : (decimal)x[i]);
                table.Rows.Add(line);
            }
            grid.DataSource = table;
            Totalled?.Invoke(this, EventArgs.Empty);
        }

        void PrintPage(object sender, PrintPageEventArgs e)
        {
            // Only the grid's on-screen area is drawn as a bitmap on one page, so rows scrolled
            // out of view are not printed, unlike DevExpress, which prints the whole pivot across
            // pages.
            using (var image = new Bitmap(Math.Max(1, grid.Width), Math.Max(1, grid.Height)))
            {
                grid.DrawToBitmap(image, new Rectangle(Point.Empty, image.Size));
                e.Graphics.DrawImage(image, e.MarginBounds.Location);
            }
        }

        public void ShowPrintPreview()
        {
            using (var doc = new PrintDocument())
            using (var preview = new PrintPreviewDialog { Document = doc })
            {
                doc.PrintPage += PrintPage;
                preview.ShowDialog(FindForm());
            }
        }

        public void Print()
        {
            using (var doc = new PrintDocument())
            {
                doc.PrintPage += PrintPage;
                doc.Print();
            }
        }
    }
}
