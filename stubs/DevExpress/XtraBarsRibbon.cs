// Stand-in for DevExpress (DevExpress.XtraBars.Ribbon): the ribbon is a tab strip of pages whose groups
// show their item links as buttons, labels and combo boxes; the status bar shows its links in a row. An MDI
// parent's ribbon (MdiMergeStyle Always) shows the active child's pages too and hides the child's ribbon. A
// RibbonForm's window caption is its ribbon's application caption.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars.Ribbon
{
    [Flags] public enum RibbonItemStyles { Default = 0, Large = 1, SmallWithText = 2, SmallWithoutText = 4, All = 7 }
    public enum RibbonQuickAccessToolbarLocation { Default, Above, Below, Hidden }
    public enum RibbonMdiMergeStyle { Default, OnlyWhenMaximized, Always, Never }

    public class RibbonMergeEventArgs : EventArgs
    {
        public RibbonMergeEventArgs(RibbonControl mergedChild) { MergedChild = mergedChild; }
        public RibbonControl MergedChild { get; }
    }
    public delegate void RibbonMergeEventHandler(object sender, RibbonMergeEventArgs e);

    public class GalleryItem
    {
        public string Caption { get; set; }
        public string Description { get; set; }
        public Image Image { get; set; }
        public Image HoverImage { get; set; }
        public object Tag { get; set; }
        public SuperToolTip SuperTip { get; set; }
    }

    public class GalleryItemCollection : List<GalleryItem>
    {
        public void AddRange(GalleryItem[] items) { base.AddRange(items); }
    }

    public class GalleryItemGroup
    {
        public string Caption { get; set; }
        public GalleryItemCollection Items { get; } = new GalleryItemCollection();
    }

    public class GalleryItemGroupCollection : List<GalleryItemGroup>
    {
        public void AddRange(GalleryItemGroup[] groups) { base.AddRange(groups); }
    }

    public class GalleryAppearance
    {
        public AppearanceObject ItemCaption { get; } = new AppearanceObject();
        public AppearanceObject ItemDescription { get; } = new AppearanceObject();
        public StateAppearances ItemCaptionAppearance { get; } = new StateAppearances();
    }

    public class StateAppearances
    {
        public AppearanceObject Normal { get; } = new AppearanceObject();
    }

    /// <summary>What a gallery shows: groups of items, with sizes and options the ribbon reads.</summary>
    public class BaseGallery
    {
        public GalleryItemGroupCollection Groups { get; } = new GalleryItemGroupCollection();
        public GalleryAppearance Appearance { get; } = new GalleryAppearance();
        public Size ImageSize { get; set; }
        public Locations ItemImageLocation { get; set; }
        public bool ShowItemText { get; set; }
        public bool ShowGroupCaption { get; set; }
        public bool AllowHoverImages { get; set; }
        public bool FixedHoverImageSize { get; set; }
        public bool AllowFilter { get; set; }
        public int ColumnCount { get; set; }
        public int RowCount { get; set; }
    }

    public class StandaloneGallery : BaseGallery
    {
        /// <summary>Copies the groups and items of another gallery.</summary>
        public void CreateFrom(BaseGallery gallery)
        {
            Groups.Clear();
            foreach (var g in gallery.Groups)
            {
                var copy = new GalleryItemGroup { Caption = g.Caption };
                foreach (var i in g.Items) copy.Items.Add(new GalleryItem { Caption = i.Caption, Description = i.Description, Image = i.Image, HoverImage = i.HoverImage, Tag = i.Tag, SuperTip = i.SuperTip });
                Groups.Add(copy);
            }
            ImageSize = gallery.ImageSize;
        }
    }

    public class InDropDownGallery : StandaloneGallery { }

    public class RibbonGalleryItem : BaseGallery
    {
        readonly BarItem owner;
        internal RibbonGalleryItem(BarItem owner) { this.owner = owner; }
        public event GalleryItemClickEventHandler ItemClick;
        /// <summary>
        /// InitDropDownGallery and CustomDrawItemText are never raised in this stub, unlike
        /// DevExpress, which raises them when a drop-down gallery opens and when an item's text is
        /// drawn.
        /// </summary>
        public event InplaceGalleryEventHandler InitDropDownGallery;
        public event GalleryItemCustomDrawEventHandler CustomDrawItemText;
        internal void OnItemClick(GalleryItemClickEventArgs e) { ItemClick?.Invoke(owner, e); }
    }

    public class GalleryItemClickEventArgs : EventArgs
    {
        public GalleryItemClickEventArgs(GalleryItem item) { Item = item; }
        public GalleryItem Item { get; }
    }
    public delegate void GalleryItemClickEventHandler(object sender, GalleryItemClickEventArgs e);

    public class InplaceGalleryEventArgs : EventArgs
    {
        public InplaceGalleryEventArgs(InDropDownGallery gallery) { PopupGallery = gallery; }
        public InDropDownGallery PopupGallery { get; }
    }
    public delegate void InplaceGalleryEventHandler(object sender, InplaceGalleryEventArgs e);

    public class GalleryItemCustomDrawEventArgs : EventArgs
    {
        public GalleryItem Item { get; set; }
        public bool Handled { get; set; }
    }
    public delegate void GalleryItemCustomDrawEventHandler(object sender, GalleryItemCustomDrawEventArgs e);

    /// <summary>A coloured category of contextual pages; its pages show only while it is Visible.</summary>
    public class RibbonPageCategory : Component
    {
        bool visible = true;
        internal RibbonControl Ribbon;
        public RibbonPageCategory() { Pages = new RibbonPageCollection(null); }
        public string Name { get; set; }
        public string Text { get; set; }
        public Color Color { get; set; }
        public bool Visible { get { return visible; } set { visible = value; Ribbon?.Relayout(); } }
        public RibbonPageCollection Pages { get; }
    }

    public class RibbonPageCategoryCollection : List<RibbonPageCategory>
    {
        readonly RibbonControl ribbon;
        internal RibbonPageCategoryCollection(RibbonControl ribbon) { this.ribbon = ribbon; }
        public void AddRange(RibbonPageCategory[] categories)
        {
            foreach (var c in categories) { c.Ribbon = ribbon; Add(c); }
        }
    }

    /// <summary>
    /// Shows nothing in this stub, unlike the DevExpress mini toolbar, which pops up.
    /// </summary>
    public class RibbonMiniToolbar : Component
    {
        public RibbonMiniToolbar(IContainer container) { container?.Add(this); }
    }

    public class RibbonForm : XtraForm
    {
        RibbonControl ribbon;
        string text;
        public RibbonControl Ribbon { get { return ribbon; } set { ribbon = value; ShowCaption(); } }
        public override string Text { set { text = value; ShowCaption(); } }

        /// <summary>The form's caption (its Text as read, and its window's title) is the ribbon's
        /// "ApplicationDocumentCaption - ApplicationCaption"; the Text set stands for an empty ApplicationCaption.</summary>
        internal void ShowCaption()
        {
            string application = string.IsNullOrEmpty(ribbon?.ApplicationCaption) ? text : ribbon.ApplicationCaption;
            base.Text = string.Join(" - ", new[] { ribbon?.ApplicationDocumentCaption, application }.Where(s => !string.IsNullOrEmpty(s)));
        }
        public RibbonStatusBar StatusBar { get; set; }

        protected override void OnMdiChildActivate(EventArgs e)
        {
            base.OnMdiChildActivate(e);
            MergeActiveChild();
        }

        // Mono raises MdiChildActivate only when a child opens: a child activated behind another (or
        // the one left active when the front one closes) has its parent merge the active child's ribbon
        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);
            (MdiParent as RibbonForm)?.MergeActiveChild();
        }

        void MergeActiveChild()
        {
            // Only Always merges here; with OnlyWhenMaximized the child keeps its own ribbon,
            // whereas DevExpress merges it while the child is maximized.
            if (Ribbon == null || Ribbon.MdiMergeStyle != RibbonMdiMergeStyle.Always) return;
            var child = ActiveMdiChild as RibbonForm;
            if (child != null && child.Ribbon == Ribbon.MergedRibbon) return;
            Ribbon.UnMergeRibbon();
            if (child?.Ribbon == null) return;
            child.FormClosed -= MergedChildClosed;
            child.FormClosed += MergedChildClosed;
            Ribbon.MergeRibbon(child.Ribbon);
        }

        void MergedChildClosed(object sender, FormClosedEventArgs e)
        {
            if (((RibbonForm)sender).Ribbon == Ribbon.MergedRibbon) Ribbon.UnMergeRibbon();
        }
    }

    public class RibbonPageGroup : Component
    {
        internal RibbonPage Page;
        bool visible = true;
        public RibbonPageGroup() { ItemLinks = new BarItemLinkCollection(() => Page?.Ribbon?.Relayout()); }
        public RibbonPageGroup(string text) : this() { Text = text; }
        public string Name { get; set; }
        public string Text { get; set; }
        public string KeyTip { get; set; }
        public bool AllowTextClipping { get; set; }
        public bool ShowCaptionButton { get; set; }
        public bool AllowMinimize { get; set; }
        public bool Visible { get { return visible; } set { visible = value; Page?.Ribbon?.Relayout(); } }
        public BarItemLinkCollection ItemLinks { get; }
    }

    public class RibbonPageGroupCollection : List<RibbonPageGroup>
    {
        readonly RibbonPage page;
        internal RibbonPageGroupCollection(RibbonPage page) { this.page = page; }
        public new void Add(RibbonPageGroup group) { group.Page = page; base.Add(group); page.Ribbon?.Relayout(); }
        public void AddRange(RibbonPageGroup[] groups) { foreach (var g in groups) { g.Page = page; base.Add(g); } page.Ribbon?.Relayout(); }
    }

    public class RibbonPage : Component
    {
        internal RibbonControl Ribbon;
        public RibbonPage() { Groups = new RibbonPageGroupCollection(this); }
        public RibbonPage(string text) : this() { Text = text; }
        public string Name { get; set; }
        public string Text { get; set; }
        public string KeyTip { get; set; }
        /// <summary>
        /// Setting Visible does not rebuild the tabs here, so the change shows only at the next
        /// rebuild; DevExpress hides or shows the page tab at once.
        /// </summary>
        public bool Visible { get; set; } = true;
        public RibbonPageGroupCollection Groups { get; }
    }

    public class RibbonPageCollection : List<RibbonPage>
    {
        readonly RibbonControl ribbon;
        internal RibbonPageCollection(RibbonControl ribbon) { this.ribbon = ribbon; }
        public new void Add(RibbonPage page) { page.Ribbon = ribbon; base.Add(page); ribbon?.Relayout(); }
        public void AddRange(RibbonPage[] pages) { foreach (var p in pages) { p.Ribbon = ribbon; base.Add(p); } ribbon?.Relayout(); }
    }

    public class RibbonQuickAccessToolbar
    {
        internal RibbonQuickAccessToolbar(Action changed) { ItemLinks = new BarItemLinkCollection(changed); }
        public bool ShowCustomizeItem { get; set; }
        public BarItemLinkCollection ItemLinks { get; }
    }

    public class RibbonControl : Control, ISupportInitialize
    {
        readonly TabControl tabs = new TabControl { Dock = DockStyle.Fill };
        RibbonPage selectedPage;

        public RibbonControl()
        {
            Dock = DockStyle.Top;
            Height = 118;
            Pages = new RibbonPageCollection(this);
            Toolbar = new RibbonQuickAccessToolbar(Relayout);
            PageCategories = new RibbonPageCategoryCollection(this);
            // Build never shows the quick access toolbar, PageHeaderItemLinks or ApplicationIcon,
            // and it ignores ToolbarLocation, so a change to these links only rebuilds the pages;
            // DevExpress draws all of them in the ribbon.
            PageHeaderItemLinks = new BarItemLinkCollection(Relayout);
            Controls.Add(tabs);
            tabs.SelectedIndexChanged += (s, e) => { if (tabs.SelectedTab != null) selectedPage = (RibbonPage)tabs.SelectedTab.Tag; };
            UserLookAndFeel.Default.StyleChanged += SkinChanged;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) UserLookAndFeel.Default.StyleChanged -= SkinChanged;
            base.Dispose(disposing);
        }

        void SkinChanged(object sender, EventArgs e) { foreach (TabPage tab in tabs.TabPages) PaintSkin(tab); }

        /// <summary>The pages are painted in the colour of the application's skin (text in black or white on it).</summary>
        static void PaintSkin(TabPage tab)
        {
            Color color = SkinManager.Default.GetColor(UserLookAndFeel.Default.ActiveSkinName);
            tab.BackColor = color;
            tab.ForeColor = color.GetBrightness() < 0.5f ? Color.White : Color.Black;
        }

        public List<RibbonMiniToolbar> MiniToolbars { get; } = new List<RibbonMiniToolbar>();
        public bool ShowToolbarCustomizeItem { get; set; }
        public RibbonPageCategoryCollection PageCategories { get; }
        public BarItemLinkCollection PageHeaderItemLinks { get; }
        public DevExpress.Utils.ToolTipController ToolTipController { get; set; }
        public void ForceInitialize() { CreateControl(); }
        public BarItems Items { get; } = new BarItems();
        public BarButtonItem ExpandCollapseItem { get; } = new BarButtonItem();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public RibbonPageCollection Pages { get; }
        public RibbonQuickAccessToolbar Toolbar { get; }
        public RibbonStatusBar StatusBar { get; set; }
        public RibbonQuickAccessToolbarLocation ToolbarLocation { get; set; }
        public Image ApplicationIcon { get; set; }
        public string ApplicationButtonKeyTip { get; set; }
        string applicationCaption, applicationDocumentCaption;
        public string ApplicationCaption { get { return applicationCaption; } set { applicationCaption = value; (FindForm() as RibbonForm)?.ShowCaption(); } }
        public string ApplicationDocumentCaption { get { return applicationDocumentCaption; } set { applicationDocumentCaption = value; (FindForm() as RibbonForm)?.ShowCaption(); } }
        public int MaxItemId { get; set; }
        public RibbonMdiMergeStyle MdiMergeStyle { get; set; }
        public RibbonControl MergedRibbon { get; private set; }
        public event RibbonMergeEventHandler Merge;
        public event RibbonMergeEventHandler UnMerge;

        public void MergeRibbon(RibbonControl child)
        {
            UnMergeRibbon();
            MergedRibbon = child;
            child.Visible = false;
            selectedPage = child.SelectedPage ?? child.Pages.FirstOrDefault();
            Relayout();
            Merge?.Invoke(this, new RibbonMergeEventArgs(child));
        }

        public void UnMergeRibbon()
        {
            var child = MergedRibbon;
            if (child == null) return;
            MergedRibbon = null;
            // an MDI child's ribbon stays hidden: the parent shows the next active child's instead
            if (!child.IsDisposed && child.FindForm()?.IsMdiChild != true) child.Visible = true;
            selectedPage = Pages.FirstOrDefault();
            Relayout();
            UnMerge?.Invoke(this, new RibbonMergeEventArgs(child));
        }
        public RibbonPage SelectedPage
        {
            get { return selectedPage; }
            set { selectedPage = value; foreach (TabPage t in tabs.TabPages) if (t.Tag == value) tabs.SelectedTab = t; }
        }

        internal void Relayout() { if (IsHandleCreated) Build(); }
        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); Build(); }

        void Build()
        {
            var selected = selectedPage;
            tabs.SuspendLayout();
            var old = new TabPage[tabs.TabPages.Count];
            ((System.Collections.ICollection)tabs.TabPages).CopyTo(old, 0);
            tabs.TabPages.Clear();
            foreach (var t in old) t.Dispose();
            var pages = new List<RibbonPage>(Pages);
            // Contextual pages are added as plain tabs with no category caption or Color, unlike
            // DevExpress, which groups them under a coloured category header.
            foreach (var c in PageCategories) if (c.Visible) pages.AddRange(c.Pages);
            if (MergedRibbon != null) pages.AddRange(MergedRibbon.Pages);
            foreach (var page in pages)
            {
                if (!page.Visible) continue;
                var tab = new TabPage(page.Text) { Tag = page };
                PaintSkin(tab);
                var row = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false };
                foreach (var group in page.Groups)
                {
                    if (!group.Visible) continue;
                    var box = new GroupBox { Text = group.Text, Margin = new Padding(2, 0, 2, 0), Height = Height - 30 };
                    EventHandler fit = (s, e) => FitGroup(box);
                    foreach (var link in group.ItemLinks)
                    {
                        var c = link.Item.CreateControl();
                        box.Controls.Add(c);
                        c.SizeChanged += fit; // captions set later widen their group
                    }
                    FitGroup(box);
                    row.Controls.Add(box);
                }
                tab.Controls.Add(row);
                tabs.TabPages.Add(tab);
            }
            tabs.ResumeLayout();
            if (selected != null) SelectedPage = selected;
        }

        /// <summary>Puts a group's items in columns, top to bottom, and sizes the group to them.</summary>
        static void FitGroup(GroupBox box)
        {
            int x = 6, y = 18, column = 0;
            foreach (Control c in box.Controls)
            {
                var size = c.GetPreferredSize(new Size(0, box.Height - 22)); // a gallery wraps its items into columns of this height
                if (y + size.Height > box.Height - 4 && y > 18) { x += column + 4; y = 18; column = 0; }
                c.SetBounds(x, y, size.Width, size.Height);
                y += size.Height + 2;
                column = Math.Max(column, size.Width);
            }
            box.Width = Math.Max(x + column + 6, TextRenderer.MeasureText(box.Text ?? "", box.Font).Width + 20);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RibbonStatusBar : FlowLayoutPanel
    {
        public RibbonStatusBar()
        {
            Dock = DockStyle.Bottom;
            Height = 24;
            WrapContents = false;
            ItemLinks = new BarItemLinkCollection(() => { if (IsHandleCreated) Build(); });
        }
        public BarItemLinkCollection ItemLinks { get; }
        public RibbonControl Ribbon { get; set; }
        RibbonStatusBar merged;
        public void MergeStatusBar(RibbonStatusBar child)
        {
            merged = child;
            if (child != null) child.Visible = false;
            if (IsHandleCreated) Build();
        }
        public void UnMergeStatusBar()
        {
            if (merged != null && !merged.IsDisposed && merged.FindForm()?.IsMdiChild != true) merged.Visible = true;
            merged = null;
            if (IsHandleCreated) Build();
        }
        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); Build(); }
        void Build()
        {
            var old = new Control[Controls.Count];
            Controls.CopyTo(old, 0);
            Controls.Clear();
            foreach (var c in old) c.Dispose();
            foreach (var link in merged == null ? ItemLinks : ItemLinks.Concat(merged.ItemLinks)) Controls.Add(link.Item.CreateControl());
        }
    }
}
