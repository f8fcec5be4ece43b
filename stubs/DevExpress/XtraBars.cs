// Stand-in for DevExpress (DevExpress.XtraBars): bar items that a ribbon or a menu shows as WinForms buttons,
// labels and combo boxes; a click raises ItemClick.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }
    public enum BarButtonStyle { Default, Check, DropDown, CheckDropDown }
    public enum BarItemLinkAlignment { Default, Left, Right }

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item, BarItemLink link) { Item = item; Link = link; }
        public BarItem Item { get; }
        public BarItemLink Link { get; }
    }

    public class BarShortcut
    {
        public BarShortcut(Keys key) { Key = key; }
        public Keys Key { get; }
    }

    public class ItemCancelEventArgs : CancelEventArgs
    {
        public ItemCancelEventArgs(BarItem item) { Item = item; }
        public BarItem Item { get; }
    }
    public delegate void ItemCancelEventHandler(object sender, ItemCancelEventArgs e);

    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) { Item = item; }
        public LinkPersistInfo(BarItem item, bool beginGroup) : this(item) { BeginGroup = beginGroup; }
        public BarItem Item { get; }
        public bool BeginGroup { get; }
    }

    public class LinksInfo : List<LinkPersistInfo>
    {
        readonly BarItemLinkCollection links;
        internal LinksInfo(BarItemLinkCollection links) { this.links = links; }
        public void AddRange(LinkPersistInfo[] infos) { base.AddRange(infos); foreach (var i in infos) links.Add(i.Item, i.BeginGroup); }
    }

    /// <summary>A menu button: a click drops down its links as a menu (Popup is raised first).</summary>
    public class BarSubItem : BarItem
    {
        public BarSubItem() { ItemLinks = new BarItemLinkCollection(null); LinksPersistInfo = new LinksInfo(ItemLinks); }
        public BarItemLinkCollection ItemLinks { get; }
        public LinksInfo LinksPersistInfo { get; }
        public event EventHandler Popup;
        internal override Control CreateControl()
        {
            var b = (Button)base.CreateControl();
            b.Click += (s, e) => ShowMenu(b);
            return b;
        }
        internal void ShowMenu(Control at)
        {
            Popup?.Invoke(this, EventArgs.Empty);
            var menu = new ContextMenuStrip();
            foreach (var link in ItemLinks)
            {
                var item = link.Item;
                // An OnlyInCustomizing item still shows here, and a nested sub item shows as a
                // plain entry without a drop-down; DevExpress hides such items at run time and
                // opens nested sub items as submenus.
                if (item.Visibility == BarItemVisibility.Never) continue;
                var mi = new ToolStripMenuItem((item.Caption ?? "").Trim(), item.Glyph) { Enabled = item.Enabled };
                if (item is BarCheckItem check) mi.Checked = check.Checked;
                mi.Click += (s, e) => item.PerformClick();
                menu.Items.Add(mi);
            }
            menu.Show(at, new Point(0, at.Height));
        }
    }

    public class BarLinkContainerItem : BarSubItem { }

    /// <summary>A check button: a click flips Checked and raises CheckedChanged.</summary>
    public class BarCheckItem : BarItem
    {
        bool isChecked;
        public BarCheckItem() { }
        /// <summary>
        /// The manager argument is ignored, so the item is not added to manager.Items as it is with
        /// the DevExpress constructor.
        /// </summary>
        public BarCheckItem(BarManager manager, bool check) { isChecked = check; }
        public bool Checked { get { return isChecked; } set { if (isChecked == value) return; isChecked = value; OnChanged(); CheckedChanged?.Invoke(this, new ItemClickEventArgs(this, null)); } }
        public event ItemClickEventHandler CheckedChanged;
        internal override Control CreateControl()
        {
            var cb = new CheckBox { AutoSize = true, Appearance = Appearance.Button, Margin = new Padding(1) };
            Action show = () => { cb.Text = (Caption ?? "").Trim(); cb.Checked = Checked; cb.Enabled = Enabled; cb.Visible = Visibility != BarItemVisibility.Never; };
            show();
            Changed += show;
            cb.Disposed += (s, e) => Changed -= show;
            cb.Click += (s, e) => { Checked = cb.Checked; PerformClick(); };
            return cb;
        }
    }

    /// <summary>Holds a form's bar items and bar dock controls (the stand-in shows no separate toolbars).</summary>
    public class BarManager : Component, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        public BarManager() { }
        public BarManager(IContainer container) { container?.Add(this); }
        public List<BarDockControl> DockControls { get; } = new List<BarDockControl>();
        public Control Form { get; set; }
        public BarItems Items { get; } = new BarItems();
        public int MaxItemId { get; set; }
    }

    public class BarOptions
    {
        public bool MultiLine { get; set; }
        public bool UseWholeRow { get; set; }
    }

    /// <summary>A toolbar's settings and links.</summary>
    public class Bar : Component
    {
        public Bar() { ItemLinks = new BarItemLinkCollection(null); LinksPersistInfo = new LinksInfo(ItemLinks); }
        public string BarName { get; set; }
        public string Text { get; set; }
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public Point FloatLocation { get; set; }
        public BarOptions OptionsBar { get; } = new BarOptions();
        public BarItemLinkCollection ItemLinks { get; }
        public LinksInfo LinksPersistInfo { get; }
    }

    public class BarLargeButtonItem : BarItem
    {
        public bool ActAsDropDown { get; set; }
        public Image LargeGlyphHot { get; set; }
    }

    /// <summary>A group of buttons shown side by side.</summary>
    public class BarButtonGroup : BarItem
    {
        public BarButtonGroup() { ItemLinks = new BarItemLinkCollection(null); }
        public BarItemLinkCollection ItemLinks { get; }
        internal override Control CreateControl()
        {
            var panel = new FlowLayoutPanel { AutoSize = true, WrapContents = false, Margin = new Padding(1) };
            foreach (var link in ItemLinks) panel.Controls.Add(link.Item.CreateControl());
            return panel;
        }
    }

    public class ListItemClickEventArgs : EventArgs
    {
        public ListItemClickEventArgs(int index) { Index = index; }
        public int Index { get; }
    }
    public delegate void ListItemClickEventHandler(object sender, ListItemClickEventArgs e);

    public class BarListStrings : List<string>
    {
        public void AddRange(object[] items) { foreach (var i in items) Add(Convert.ToString(i)); }
    }

    /// <summary>A list of strings shown as a menu; a click on one sets ItemIndex and raises ItemClick.</summary>
    public class BarListItem : BarItem
    {
        public BarListStrings Strings { get; } = new BarListStrings();
        public int ItemIndex { get; set; } = -1;
        public int DataIndex { get; set; } = -1;
        public bool ShowChecks { get; set; }
        public bool ShowMenuCaption { get; set; }
        public event ListItemClickEventHandler ListItemClick;
        /// <summary>Picks a string: sets ItemIndex and DataIndex and raises ListItemClick.</summary>
        public void Pick(int index) { ItemIndex = DataIndex = index; ListItemClick?.Invoke(this, new ListItemClickEventArgs(index)); }
        internal override Control CreateControl()
        {
            var b = (Button)base.CreateControl();
            b.Click += (s, e) =>
            {
                var menu = new ContextMenuStrip();
                for (int i = 0; i < Strings.Count; i++)
                {
                    int index = i;
                    var mi = new ToolStripMenuItem(Strings[i]) { Checked = ShowChecks && i == ItemIndex };
                    mi.Click += (s2, e2) => Pick(index);
                    menu.Items.Add(mi);
                }
                menu.Show(b, new Point(0, b.Height));
            };
            return b;
        }
    }

    /// <summary>A ribbon gallery: its items show as image buttons; a click raises Gallery.ItemClick and GalleryItemClick.</summary>
    public class RibbonGalleryBarItem : BarItem
    {
        public RibbonGalleryBarItem() { Gallery = new Ribbon.RibbonGalleryItem(this); }
        public Ribbon.RibbonGalleryItem Gallery { get; }
        public event Ribbon.GalleryItemClickEventHandler GalleryItemClick;
        public event Ribbon.InplaceGalleryEventHandler GalleryInitDropDownGallery;
        internal void OnItemClick(Ribbon.GalleryItem item)
        {
            var e = new Ribbon.GalleryItemClickEventArgs(item);
            Gallery.OnItemClick(e);
            GalleryItemClick?.Invoke(this, e);
        }
        internal override Control CreateControl()
        {
            var panel = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, Margin = new Padding(1) }; // its group sizes it, the items in columns
            foreach (var group in Gallery.Groups)
                foreach (var item in group.Items)
                {
                    var b = new Button { AutoSize = true, Text = item.Caption, Image = item.Image, ImageAlign = ContentAlignment.MiddleLeft, TextImageRelation = TextImageRelation.ImageBeforeText, FlatStyle = FlatStyle.Flat, Margin = new Padding(1) };
                    b.FlatAppearance.BorderSize = 0;
                    var it = item;
                    b.Click += (s, e) => OnItemClick(it);
                    panel.Controls.Add(b);
                }
            return panel;
        }
    }
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class BarItem : Component
    {
        BarItemVisibility visibility;
        bool down;
        public object Tag { get; set; }
        public string Hint { get; set; }
        public BarShortcut ItemShortcut { get; set; }
        public BarButtonStyle ButtonStyle { get; set; }
        public BarItemLinkAlignment Alignment { get; set; }
        public BarItemVisibility Visibility { get { return visibility; } set { visibility = value; OnChanged(); } }
        /// <summary>Pressed state of a check-style button; a change raises DownChanged.</summary>
        public bool Down { get { return down; } set { if (down == value) return; down = value; OnChanged(); DownChanged?.Invoke(this, new ItemClickEventArgs(this, null)); } }
        public event ItemClickEventHandler DownChanged;
        string caption;
        bool enabled = true;
        internal event Action Changed;
        protected void OnChanged() { Changed?.Invoke(); }
        public string Name { get; set; }
        public int Id { get; set; }
        public string Caption { get { return caption; } set { caption = value; OnChanged(); } }
        public bool Enabled { get { return enabled; } set { enabled = value; OnChanged(); } }
        public string Description { get; set; }
        public Image Glyph { get; set; }
        public Image LargeGlyph { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public Ribbon.RibbonItemStyles RibbonStyle { get; set; }
        public event ItemClickEventHandler ItemClick;
        public void PerformClick() { if (ButtonStyle == BarButtonStyle.Check) Down = !Down; ItemClick?.Invoke(this, new ItemClickEventArgs(this, null)); }

        /// <summary>The WinForms control that shows this item in a ribbon group, status bar or toolbar.</summary>
        internal virtual Control CreateControl()
        {
            // The button ignores Hint, SuperTip, ItemShortcut, Description and RibbonStyle, so
            // none of the tooltips, shortcut keys or size styles that DevExpress would apply take
            // effect; an OnlyInCustomizing item also stays visible instead of being hidden at run
            // time.
            var b = new Button { AutoSize = true, Image = LargeGlyph ?? Glyph, TextImageRelation = TextImageRelation.ImageAboveText, FlatStyle = FlatStyle.Flat, Margin = new Padding(1) };
            b.FlatAppearance.BorderSize = 0;
            Action show = () => { b.Text = (Caption ?? "").Trim(); b.Enabled = Enabled; b.Visible = Visibility != BarItemVisibility.Never; };
            show();
            Changed += show;
            b.Disposed += (s, e) => Changed -= show;
            b.Click += (s, e) => PerformClick();
            return b;
        }
    }

    public class BarButtonItem : BarItem { }

    public class BarStaticItem : BarItem
    {
        public StringAlignment TextAlignment { get; set; }
        public int RightIndent { get; set; }
        internal override Control CreateControl()
        {
            // TextAlignment and RightIndent are not applied to the label, unlike the DevExpress
            // static item, which aligns and indents its caption by them.
            var l = new Label { AutoSize = true, Margin = new Padding(4) };
            Action show = () => l.Text = Caption;
            show();
            Changed += show;
            l.Disposed += (s, e) => Changed -= show;
            return l;
        }
    }

    /// <summary>A bar item holding an editor: a combo box for a combo repository item, else a text box (a date's text is read as a DateTime).</summary>
    public class BarEditItem : BarItem
    {
        object editValue;
        public RepositoryItem Edit { get; set; }
        public bool AutoHideEdit { get; set; } = true;
        public event ItemCancelEventHandler ShowingEditor;
        public event ItemClickEventHandler HiddenEditor;
        public event ItemClickEventHandler ItemPress;
        /// <summary>A drop-down of the lookup's rows (read again each time it opens) and its buttons.</summary>
        Control CreateLookUp(RepositoryItemLookUpEditBase look)
        {
            var box = new FlowLayoutPanel { AutoSize = true, WrapContents = false, Margin = new Padding(0) };
            var cb = new ComboBox { Width = Width, DropDownStyle = ComboBoxStyle.DropDownList };
            bool filling = false;
            Action fill = () =>
            {
                filling = true;
                var source = look.DataSource is System.ComponentModel.IListSource ls ? ls.GetList() : look.DataSource;
                cb.DataSource = null;
                if (source != null) { cb.DisplayMember = look.DisplayMember; cb.ValueMember = look.ValueMember; cb.DataSource = source; }
                cb.SelectedIndex = -1;
                if (EditValue != null) cb.SelectedValue = EditValue;
                filling = false;
            };
            Action show = () => { filling = true; if (EditValue == null) cb.SelectedIndex = -1; else if (cb.DataSource != null) cb.SelectedValue = EditValue; filling = false; };
            cb.DropDown += (s, e) =>
            {
                var args = new ItemCancelEventArgs(this);
                ShowingEditor?.Invoke(this, args);
                look.OnPopup();
                fill();
            };
            cb.DropDownClosed += (s, e) => HiddenEditor?.Invoke(this, new ItemClickEventArgs(this, null));
            cb.SelectedIndexChanged += (s, e) => { if (!filling && cb.SelectedIndex >= 0) EditValue = cb.SelectedValue; };
            Action refill = () => { if (cb.IsHandleCreated) fill(); };
            cb.HandleCreated += (s, e) => fill(); // Mono opens no list for a box that has no rows when it drops down
            look.Changed += refill;
            ValueShown += show;
            cb.Disposed += (s, e) => { ValueShown -= show; look.Changed -= refill; };
            box.Controls.Add(cb);
            foreach (var b in look.Buttons)
            {
                if (!b.Visible || b.Kind == ButtonPredefines.Combo) continue;
                var button = b;
                var c = new Button { Text = b.Image == null ? (b.Kind == ButtonPredefines.Delete ? "X" : b.Caption) : "", Image = b.Image, AutoSize = true, FlatStyle = FlatStyle.Flat, Margin = new Padding(0), Enabled = b.Enabled };
                c.Click += (s, e) => look.OnButton(button);
                box.Controls.Add(c);
            }
            return box;
        }
        public int Width { get; set; } = 100;
        public bool IEBehavior { get; set; }
        public event EventHandler EditValueChanged;
        internal event Action ValueShown;
        public object EditValue
        {
            get { return editValue; }
            set { if (Equals(editValue, value)) return; editValue = value; ValueShown?.Invoke(); EditValueChanged?.Invoke(this, EventArgs.Empty); }
        }

        internal override Control CreateControl()
        {
            var panel = new FlowLayoutPanel { AutoSize = true, WrapContents = false, Margin = new Padding(1) };
            if (!string.IsNullOrEmpty(Caption)) panel.Controls.Add(new Label { Text = Caption, AutoSize = true, Margin = new Padding(3, 6, 3, 0) });
            Control editor;
            if (Edit is RepositoryItemLookUpEditBase look) editor = CreateLookUp(look);
            else if (Edit is RepositoryItemComboBox combo)
            {
                var cb = new ComboBox { Width = Width, DropDownStyle = ComboBoxStyle.DropDownList };
                bool filling = false;
                Action fill = () => { filling = true; cb.Items.Clear(); foreach (var i in combo.Items) cb.Items.Add(i); cb.SelectedItem = EditValue; filling = false; };
                Action show = () => { filling = true; cb.SelectedItem = EditValue; filling = false; };
                fill();
                combo.Changed += fill;
                ValueShown += show;
                cb.HandleCreated += (s, e) => fill();
                cb.Disposed += (s, e) => { combo.Changed -= fill; ValueShown -= show; };
                cb.SelectedIndexChanged += (s, e) => { if (!filling) EditValue = cb.SelectedItem; };
                editor = cb;
            }
            else
            {
                // Any other repository item, including a date edit, gets a plain text box here
                // instead of its DevExpress editor, such as a calendar drop-down; date text that
                // does not parse is dropped and the previous value is shown again.
                var tb = new TextBox { Width = Width };
                Action show = () => tb.Text = EditValue is DateTime d ? d.ToShortDateString() : Convert.ToString(EditValue);
                show();
                ValueShown += show;
                tb.Disposed += (s, e) => ValueShown -= show;
                tb.Validated += (s, e) =>
                {
                    if (!(Edit is RepositoryItemDateEdit)) EditValue = tb.Text;
                    else if (DateTime.TryParse(tb.Text, out var date)) EditValue = date; // a date editor's value is a DateTime
                    else show();
                };
                editor = tb;
            }
            panel.Controls.Add(editor);
            return panel;
        }
    }

    public class BarItemLink
    {
        internal BarItemLink(BarItem item) { Item = item; }
        public BarItem Item { get; }
    }

    public class BarItemLinkCollection : System.Collections.ObjectModel.Collection<BarItemLink>
    {
        readonly Action changed;
        internal BarItemLinkCollection(Action changed) { this.changed = changed; }
        public BarItemLink Add(BarItem item) { var l = new BarItemLink(item); base.Add(l); return l; }
        /// <summary>
        /// beginGroup is ignored, so no separator starts a group here, unlike DevExpress.
        /// </summary>
        public BarItemLink Add(BarItem item, bool beginGroup) { return Add(item); }
        protected override void InsertItem(int index, BarItemLink item) { base.InsertItem(index, item); changed?.Invoke(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); changed?.Invoke(); }
        protected override void ClearItems() { base.ClearItems(); changed?.Invoke(); }
    }

    public class BarItems : List<BarItem>
    {
        public BarCheckItem CreateCheckItem(string caption, bool check) { var item = new BarCheckItem { Caption = caption, Checked = check }; Add(item); return item; }
        public void AddRange(BarItem[] items) { base.AddRange(items); }
    }

    public class BarDockControl : Control
    {
    }
}
