// Stand-in for DevExpress (DevExpress.XtraGrid.Views.Layout): a card (carousel) view; the stand-in shows its
// records as rows like a GridView and keeps the card settings the project gives it.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;

namespace DevExpress.XtraGrid.Views.Layout
{
    public enum LayoutViewMode { SingleRecord, Row, Column, MultiRow, MultiColumn, Carousel }

    public class LayoutViewField : BaseLayoutItem
    {
        public int EditorPreferredWidth { get; set; }
    }

    public class LayoutViewCard : LayoutControlGroup
    {
        public GroupElementLocation ExpandButtonLocation { get; set; }
    }

    public class LayoutViewAppearances
    {
        public AppearanceObject Card { get; } = new AppearanceObject();
        public AppearanceObject ViewBackground { get; } = new AppearanceObject();
    }

    public class LayoutViewOptionsView
    {
        public LayoutViewMode ViewMode { get; set; }
    }

    public class LayoutViewOptionsCarouselMode
    {
        public float BottomCardAlphaLevel { get; set; }
        public float BottomCardScale { get; set; }
        public int CardCount { get; set; }
        public int FrameDelay { get; set; }
        public float PitchAngle { get; set; }
        public float RollAngle { get; set; }
    }

    public class LayoutView : GridView
    {
        public new LayoutViewAppearances Appearance { get; } = new LayoutViewAppearances();
        public new LayoutViewOptionsView OptionsView { get; } = new LayoutViewOptionsView();
        public LayoutViewOptionsCarouselMode OptionsCarouselMode { get; } = new LayoutViewOptionsCarouselMode();
        public string CardCaptionFormat { get; set; }
        public Size CardMinSize { get; set; }
        public LayoutItemCollection HiddenItems { get; } = new LayoutItemCollection();
        public LayoutViewCard TemplateCard { get; set; }
        public event Events.LayoutViewCardCaptionImageEventHandler CustomCardCaptionImage;
        public event EventHandler RowCountChanged;
        public int RecordCount { get { return RowCount; } }
        public int VisibleRecordIndex { get { return Math.Max(FocusedRowHandle, 0); } }
        /// <summary>
        /// Returns the list index unchanged, so the mapping ignores the view's sorting and
        /// grouping, unlike DevExpress, where the row handle follows the order the view shows.
        /// </summary>
        public int GetRowHandle(int listSourceRowIndex) { return listSourceRowIndex; }
        public override GridControl GridControl
        {
            get { return base.GridControl; }
            set
            {
                bool isNew = value != null && value != base.GridControl;
                base.GridControl = value;
                if (!isNew) return;
                var g = value.Grid;
                // RowCountChanged is raised only when the inner grid finishes data binding, not
                // when rows are filtered or grouped.
                g.DataBindingComplete += (s, e) => RowCountChanged?.Invoke(this, EventArgs.Empty);
                g.RowPostPaint += (s, e) =>
                {
                    var args = new Events.LayoutViewCardCaptionImageEventArgs(e.RowIndex);
                    CustomCardCaptionImage?.Invoke(this, args);
                    // The caption image is drawn over the row's top-left corner and scaled to at
                    // most 16 pixels a side, because this stub shows no card caption.
                    if (args.Image != null) e.Graphics.DrawImage(args.Image, e.RowBounds.X + 2, e.RowBounds.Y + 2, Math.Min(args.Image.Width, 16), Math.Min(args.Image.Height, 16));
                };
            }
        }
    }
}

namespace DevExpress.XtraGrid.Views.Layout.Events
{
    public class LayoutViewCardCaptionImageEventArgs : EventArgs
    {
        public LayoutViewCardCaptionImageEventArgs(int rowHandle) { RowHandle = rowHandle; }
        public int RowHandle { get; }
        public Image Image { get; set; }
    }
    public delegate void LayoutViewCardCaptionImageEventHandler(object sender, LayoutViewCardCaptionImageEventArgs e);
}
