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
    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item) { }
    }
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class BarItem : Component
    {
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
        public void PerformClick() { ItemClick?.Invoke(this, new ItemClickEventArgs(this)); }

        /// <summary>The WinForms control that shows this item in a ribbon group, status bar or toolbar.</summary>
        internal virtual Control CreateControl()
        {
            var b = new Button { AutoSize = true, Image = LargeGlyph ?? Glyph, TextImageRelation = TextImageRelation.ImageAboveText, FlatStyle = FlatStyle.Flat, Margin = new Padding(1) };
            b.FlatAppearance.BorderSize = 0;
            Action show = () => { b.Text = (Caption ?? "").Trim(); b.Enabled = Enabled; };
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
        internal override Control CreateControl()
        {
            var l = new Label { AutoSize = true, Margin = new Padding(4) };
            Action show = () => l.Text = Caption;
            show();
            Changed += show;
            l.Disposed += (s, e) => Changed -= show;
            return l;
        }
    }

    /// <summary>A bar item holding an editor: a combo box for a combo repository item, else a text box.</summary>
    public class BarEditItem : BarItem
    {
        object editValue;
        public RepositoryItem Edit { get; set; }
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
            if (Edit is RepositoryItemComboBox combo)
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
                var tb = new TextBox { Width = Width, Text = Convert.ToString(EditValue) };
                Action show = () => tb.Text = Convert.ToString(EditValue);
                ValueShown += show;
                tb.Disposed += (s, e) => ValueShown -= show;
                tb.Validated += (s, e) => EditValue = tb.Text;
                editor = tb;
            }
            panel.Controls.Add(editor);
            return panel;
        }
    }

    public class BarItemLink
    {
        internal BarItemLink(BarItem item) { Item = item; }
        internal BarItem Item { get; }
    }

    public class BarItemLinkCollection : System.Collections.ObjectModel.Collection<BarItemLink>
    {
        readonly Action changed;
        internal BarItemLinkCollection(Action changed) { this.changed = changed; }
        public BarItemLink Add(BarItem item) { var l = new BarItemLink(item); base.Add(l); return l; }
        public BarItemLink Add(BarItem item, bool beginGroup) { return Add(item); }
        protected override void InsertItem(int index, BarItemLink item) { base.InsertItem(index, item); changed?.Invoke(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); changed?.Invoke(); }
        protected override void ClearItems() { base.ClearItems(); changed?.Invoke(); }
    }

    public class BarItems : List<BarItem>
    {
        public void AddRange(BarItem[] items) { base.AddRange(items); }
    }

    public class BarDockControl : Control
    {
    }
}
