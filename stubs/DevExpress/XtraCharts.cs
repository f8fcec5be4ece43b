// Stand-in for DevExpress (DevExpress.XtraCharts): a chart bound to a pivot grid draws its totals as side-by-side
// bars, one colour per series (a row of the grid), grouped by argument (a column of the grid), under its titles.
// The 3D diagram's settings are kept; the stand-in draws flat bars.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraPivotGrid;

namespace DevExpress.XtraCharts
{
    public enum FillMode { Empty, Solid, Gradient, Hatch }

    public class RangeOptions
    {
        public bool SideMarginsEnabled { get; set; }
        public RangeOptions ScrollingRange { get { return scrolling ?? (scrolling = new RangeOptions()); } }
        RangeOptions scrolling;
    }

    public class Axis3D
    {
        public RangeOptions Range { get; } = new RangeOptions();
    }

    public class Diagram : ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class XYDiagram : Diagram { }

    public class XYDiagram3D : Diagram
    {
        public Axis3D AxisX { get; } = new Axis3D();
        public Axis3D AxisY { get; } = new Axis3D();
        public string RotationMatrixSerializable { get; set; }
        public bool RuntimeRotation { get; set; }
        public bool RuntimeScrolling { get; set; }
        public bool RuntimeZooming { get; set; }
        public int ZoomPercent { get; set; } = 100;
    }

    public class SeriesLabelBase : ISupportInitialize
    {
        public bool Visible { get; set; }
        public bool LineVisible { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class Bar3DSeriesLabel : SeriesLabelBase { }

    public class SeriesViewBase : ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class Bar3DSeriesView : SeriesViewBase { }
    public class SideBySideBar3DSeriesView : Bar3DSeriesView { }
    public class BarSeriesView : SeriesViewBase { }
    public class SideBySideBarSeriesView : BarSeriesView { }

    public class Series
    {
        public string Name { get; set; }
        public string ArgumentDataMember { get; set; }
        public string ValueDataMembersSerializable { get; set; }
        public SeriesLabelBase Label { get; set; }
        public SeriesViewBase View { get; set; }
    }

    public class SeriesTemplate : Series { }

    public class ChartTitle
    {
        public string Text { get; set; }
    }

    public class ChartTitleCollection : List<ChartTitle>
    {
        public void AddRange(ChartTitle[] titles) { base.AddRange(titles); }
    }

    public class RectangleFillStyle
    {
        public FillMode FillMode { get; set; }
    }

    public class ChartOptionsPrint
    {
        public Printing.PrintSizeMode SizeMode { get; set; }
    }

    public class ChartControl : Control, ISupportInitialize
    {
        static readonly Color[] Palette = { Color.SteelBlue, Color.IndianRed, Color.SeaGreen, Color.Goldenrod, Color.MediumPurple, Color.DarkOrange, Color.Teal, Color.SlateGray };
        object dataSource;

        public ChartControl() { DoubleBuffered = true; BackColor = Color.White; }
        public Diagram Diagram { get; set; }
        /// <summary>
        /// The fill style and the print size mode are kept but never used by drawing or printing in
        /// this stub, whereas DevExpress applies both.
        /// </summary>
        public RectangleFillStyle FillStyle { get; } = new RectangleFillStyle();
        public ChartOptionsPrint OptionsPrint { get; } = new ChartOptionsPrint();
        public bool RuntimeSelection { get; set; }
        /// <summary>
        /// SeriesDataMember, SeriesSerializable and SeriesTemplate are stored but never read when
        /// drawing, whereas DevExpress builds its series from them.
        /// </summary>
        public string SeriesDataMember { get; set; }
        public Series[] SeriesSerializable { get; set; }
        public SeriesTemplate SeriesTemplate { get; } = new SeriesTemplate();
        public ChartTitleCollection Titles { get; } = new ChartTitleCollection();

        /// <summary>A pivot grid whose totals the chart shows.</summary>
        public object DataSource
        {
            get { return dataSource; }
            // Only a PivotGridControl is drawn in this stub, and any other source leaves the chart
            // empty, unlike DevExpress, which also binds tables and lists through the series data
            // members.
            set
            {
                if (dataSource is PivotGridControl old) old.Totalled -= Redraw;
                dataSource = value;
                if (value is PivotGridControl pivot) pivot.Totalled += Redraw;
                Invalidate();
            }
        }
        void Redraw(object sender, EventArgs e) { Invalidate(); }
        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>(series, argument, value) points: rows of the pivot grid as series, unless it gives its data by columns.</summary>
        internal List<Tuple<string, string, decimal>> Points()
        {
            var pivot = dataSource as PivotGridControl;
            if (pivot == null) return new List<Tuple<string, string, decimal>>();
            bool byColumns = pivot.OptionsChartDataSource.ProvideDataByColumns;
            return pivot.Totals().Select(t => byColumns
                ? Tuple.Create(pivot.ColumnText(t.Item2), pivot.RowText(t.Item1), t.Item3)
                : Tuple.Create(pivot.RowText(t.Item1), pivot.ColumnText(t.Item2), t.Item3)).ToList();
        }

        void Draw(Graphics g, Rectangle bounds)
        {
            g.FillRectangle(Brushes.White, bounds);
            int top = bounds.Top + 4;
            foreach (var title in Titles)
            {
                var size = g.MeasureString(title.Text ?? "", Font);
                g.DrawString(title.Text ?? "", Font, Brushes.Black, bounds.Left + (bounds.Width - size.Width) / 2, top);
                top += (int)size.Height + 2;
            }
            var points = Points();
            if (points.Count == 0) return;
            var series = points.Select(p => p.Item1).Distinct().ToList();
            var arguments = points.Select(p => p.Item2).Distinct().ToList();
            decimal max = Math.Max(1, points.Max(p => p.Item3));
            var plot = new Rectangle(bounds.Left + 30, top + 4, bounds.Width - 40, bounds.Bottom - top - 24);
            if (plot.Width <= 0 || plot.Height <= 0) return;
            g.DrawLine(Pens.Black, plot.Left, plot.Bottom, plot.Right, plot.Bottom);
            g.DrawLine(Pens.Black, plot.Left, plot.Top, plot.Left, plot.Bottom);
            g.DrawString(max.ToString("0.##"), Font, Brushes.Black, bounds.Left, plot.Top);
            float slot = (float)plot.Width / arguments.Count, bar = Math.Max(1, (slot - 6) / series.Count);
            for (int a = 0; a < arguments.Count; a++)
            {
                for (int s = 0; s < series.Count; s++)
                {
                    var point = points.FirstOrDefault(p => p.Item1 == series[s] && p.Item2 == arguments[a]);
                    if (point == null) continue;
                    float h = (float)(point.Item3 / max) * plot.Height;
                    using (var brush = new SolidBrush(Palette[s % Palette.Length]))
                        g.FillRectangle(brush, plot.Left + a * slot + 3 + s * bar, plot.Bottom - h, bar, h);
                }
                g.DrawString(arguments[a], Font, Brushes.Black, plot.Left + a * slot + 3, plot.Bottom + 2);
            }
            for (int s = 0; s < series.Count; s++)
                using (var brush = new SolidBrush(Palette[s % Palette.Length]))
                    g.DrawString(series[s], Font, brush, plot.Right - 120, plot.Top + s * (Font.Height + 2));
        }

        protected override void OnPaint(PaintEventArgs e) { base.OnPaint(e); Draw(e.Graphics, ClientRectangle); }

        void PrintPage(object sender, PrintPageEventArgs e) { Draw(e.Graphics, e.MarginBounds); }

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

namespace DevExpress.XtraCharts.Printing
{
    public enum PrintSizeMode { None, Stretch, Zoom }
}
