// Stand-in for DevExpress (DevExpress.XtraReports.UI): a report is bands of labels bound to the fields of its
// DataSource rows (filtered by FilterString, ordered by its group and sort fields). CreateDocument lays the
// rows out as lines of text; the preview shows those lines in a plain window and Print sends them to a
// PrintDocument.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace DevExpress.XtraReports.UI
{
    /// <summary>
    /// Rows() picks and orders the data rows, CreateDocument walks them once through the header,
    /// group and detail bands into text lines, and the preview and Print both read those lines
    /// through DocumentLines.
    /// </summary>
    public enum XRColumnSortOrder { None, Ascending, Descending }

    public class XRBinding
    {
        /// <summary>
        /// The dataSource argument is dropped here, while DevExpress keeps it as the binding's
        /// DataSource.
        /// </summary>
        public XRBinding(string propertyName, object dataSource, string dataMember, string formatString)
        {
            PropertyName = propertyName; DataMember = dataMember; FormatString = formatString;
        }
        public string PropertyName { get; }
        public string DataMember { get; }
        public string FormatString { get; }
    }

    public class XRBindingCollection : List<XRBinding>
    {
        public XRBinding Add(string propertyName, object dataSource, string dataMember) { return Add(propertyName, dataSource, dataMember, null); }
        public XRBinding Add(string propertyName, object dataSource, string dataMember, string formatString)
        {
            var b = new XRBinding(propertyName, dataSource, dataMember, formatString);
            Add(b);
            return b;
        }
    }

    public class XRControl : Component
    {
        public string Name { get; set; }
        public string Text { get; set; }
        public Point Location { get; set; }
        /// <summary>
        /// Size and Font are stored but never used when lines are laid out or printed; DevExpress
        /// sizes and draws each control with them.
        /// </summary>
        public Size Size { get; set; }
        public Font Font { get; set; }
        public XRBindingCollection DataBindings { get; } = new XRBindingCollection();

        /// <summary>The text this control shows for a row: its bound field's value, else its Text.</summary>
        internal string TextFor(DataRowView row)
        {
            var b = DataBindings.Find(x => x.PropertyName == "Text");
            if (b == null || row == null) return Text ?? "";
            string field = b.DataMember.Contains(".") ? b.DataMember.Substring(b.DataMember.LastIndexOf('.') + 1) : b.DataMember;
            object v = row.Row.Table.Columns.Contains(field) ? row[field] : null;
            if (v == null || v == DBNull.Value) return "";
            return string.IsNullOrEmpty(b.FormatString) ? Convert.ToString(v) : string.Format(b.FormatString, v);
        }
    }

    public class XRLabel : XRControl { }

    public class XRControlCollection : List<XRControl>
    {
        public void AddRange(XRControl[] controls) { base.AddRange(controls); }
    }

    public class GroupField
    {
        public GroupField() { }
        public GroupField(string fieldName, XRColumnSortOrder sortOrder) { FieldName = fieldName; SortOrder = sortOrder; }
        public string FieldName { get; set; }
        public XRColumnSortOrder SortOrder { get; set; } = XRColumnSortOrder.Ascending;
    }

    public class GroupFieldCollection : List<GroupField>
    {
        public void AddRange(GroupField[] fields) { base.AddRange(fields); }
    }

    public abstract class Band : Component
    {
        public string Name { get; set; }
        /// <summary>
        /// Height is never read in this stub, whereas DevExpress gives each band that height on the
        /// page.
        /// </summary>
        public int Height { get; set; }
        public XRControlCollection Controls { get; } = new XRControlCollection();

        /// <summary>The band's controls for a row, as one line with each control at the column of its Location.</summary>
        internal string LineFor(DataRowView row)
        {
            var sb = new StringBuilder();
            foreach (var c in Controls.OrderBy(x => x.Location.X))
            {
                int col = c.Location.X / 7;
                if (sb.Length > 0 && sb.Length >= col) sb.Append("  ");
                sb.Append(' ', Math.Max(0, col - sb.Length));
                sb.Append(c.TextFor(row).Replace("\r", " ").Replace("\n", " "));
            }
            return sb.ToString();
        }
    }

    public class ReportHeaderBand : Band { }
    public class PageHeaderBand : Band { }
    public class ReportFooterBand : Band { }
    public class DetailBand : Band
    {
        public GroupFieldCollection SortFields { get; } = new GroupFieldCollection();
    }
    public class GroupHeaderBand : Band
    {
        public GroupFieldCollection GroupFields { get; } = new GroupFieldCollection();
        public int Level { get; set; }
    }

    public class BandCollection : List<Band>
    {
        public void AddRange(Band[] bands) { base.AddRange(bands); }
    }

    public class XtraReport : Component
    {
        List<string> document;

        public object DataSource { get; set; }
        public string DataMember { get; set; }
        public string FilterString { get; set; }
        public BandCollection Bands { get; } = new BandCollection();
        public string DisplayName { get; set; }

        /// <summary>The number of data rows the report shows (after FilterString).</summary>
        public int RowCount => Rows().Count;

        /// <summary>The DataSource's rows passing FilterString, in group-field then sort-field order.</summary>
        internal List<DataRowView> Rows()
        {
            // A DataSource that is not a DataTable, DataView or DataSet yields no rows here,
            // unlike DevExpress, which also binds lists and other objects.
            DataTable table = DataSource as DataTable ?? (DataSource as DataView)?.Table;
            if (table == null && DataSource is DataSet ds) table = string.IsNullOrEmpty(DataMember) ? (ds.Tables.Count > 0 ? ds.Tables[0] : null) : ds.Tables[DataMember];
            if (table == null) return new List<DataRowView>();
            var order = new List<string>();
            foreach (var g in Bands.OfType<GroupHeaderBand>().OrderByDescending(b => b.Level))
                foreach (var f in g.GroupFields) order.Add("[" + f.FieldName + "]" + (f.SortOrder == XRColumnSortOrder.Descending ? " DESC" : ""));
            foreach (var d in Bands.OfType<DetailBand>())
                foreach (var f in d.SortFields) order.Add("[" + f.FieldName + "]" + (f.SortOrder == XRColumnSortOrder.Descending ? " DESC" : ""));
            // FilterString is read as an ADO.NET RowFilter expression here, while DevExpress
            // parses it in its own criteria language.
            var view = new DataView(table, FilterString ?? "", string.Join(", ", order), DataViewRowState.CurrentRows);
            return view.Cast<DataRowView>().ToList();
        }

        /// <summary>Lays the report out: report and page headers, a group header line whenever a group's value changes, a line per row.</summary>
        public void CreateDocument()
        {
            var lines = new List<string>();
            var rows = Rows();
            DataRowView first = rows.Count > 0 ? rows[0] : null;
            foreach (var b in Bands.OfType<ReportHeaderBand>()) lines.Add(b.LineFor(first));
            // Each page header is laid out once, from the first row, rather than repeated at the
            // top of every printed page as in DevExpress.
            foreach (var b in Bands.OfType<PageHeaderBand>()) lines.Add(b.LineFor(first));
            var groups = Bands.OfType<GroupHeaderBand>().OrderByDescending(b => b.Level).ToList();
            var last = new string[groups.Count];
            foreach (var row in rows)
            {
                for (int i = 0; i < groups.Count; i++)
                {
                    string key = string.Join("|", groups[i].GroupFields.Select(f => Convert.ToString(row[f.FieldName])));
                    if (last[i] == key) continue;
                    last[i] = key;
                    for (int j = i + 1; j < groups.Count; j++) last[j] = null;
                    lines.Add("");
                    lines.Add(groups[i].LineFor(row));
                }
                foreach (var b in Bands.OfType<DetailBand>()) lines.Add(b.LineFor(row));
            }
            foreach (var b in Bands.OfType<ReportFooterBand>()) lines.Add(b.LineFor(rows.Count > 0 ? rows[rows.Count - 1] : null));
            document = lines;
        }

        /// <summary>The laid-out lines (CreateDocument runs when nothing is laid out yet).</summary>
        public IList<string> DocumentLines { get { if (document == null) CreateDocument(); return document; } }

        Form PreviewForm()
        {
            var f = new Form { Text = "Print Preview - " + (DisplayName ?? Name()), Size = new Size(800, 600), StartPosition = FormStartPosition.CenterScreen };
            var text = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false, Dock = DockStyle.Fill, Font = new Font(FontFamily.GenericMonospace, 9f), Text = string.Join(Environment.NewLine, DocumentLines), BackColor = Color.White };
            var print = new Button { Text = "Print...", Dock = DockStyle.Top };
            print.Click += (s, e) => Print();
            f.Shown += (s, e) => text.Select(0, 0);
            f.Controls.Add(text);
            f.Controls.Add(print);
            return f;
        }
        string Name() { return GetType().Name; }

        public void ShowPreview() { PreviewForm().Show(); }
        public void ShowPreviewDialog() { using (var f = PreviewForm()) f.ShowDialog(); }

        /// <summary>Prints the laid-out lines on the default printer, as many per page as fit.</summary>
        public void Print()
        {
            var lines = DocumentLines;
            int next = 0;
            using (var doc = new PrintDocument { DocumentName = DisplayName ?? Name() })
            using (var font = new Font(FontFamily.GenericMonospace, 9f))
            {
                doc.PrintPage += (s, e) =>
                {
                    float y = e.MarginBounds.Top, h = font.GetHeight(e.Graphics);
                    while (next < lines.Count && y + h <= e.MarginBounds.Bottom) { e.Graphics.DrawString(lines[next++], font, Brushes.Black, e.MarginBounds.Left, y); y += h; }
                    e.HasMorePages = next < lines.Count;
                };
                doc.Print();
            }
        }
    }

    /// <summary>Prints or previews a report.</summary>
    public class ReportPrintTool : IDisposable
    {
        readonly XtraReport report;
        public ReportPrintTool(XtraReport report) { this.report = report; }
        public void Print() { report.Print(); }
        public void ShowPreview() { report.ShowPreview(); }
        public void ShowPreviewDialog() { report.ShowPreviewDialog(); }
        public void Dispose() { }
    }
}
