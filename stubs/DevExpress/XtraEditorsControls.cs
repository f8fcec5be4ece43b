// Stand-in for DevExpress (DevExpress.XtraEditors.Controls): editor buttons, item collections, event args.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.Drawing;

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }
    public enum ButtonPredefines { Glyph, Combo, Ellipsis, Delete, OK, Close, Plus, Minus, Up, Down, Left, Right, Search, Clear }
    public enum ExceptionMode { Default, DisplayError, ThrowException, NoAction, Ignore }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }

    public class EditorButton
    {
        public int Index { get; internal set; }
        public EditorButton() { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        /// <summary>
        /// This stub keeps only kind, caption, enabled, visible, image, toolTip and tag. It drops
        /// width, isLeft, imageLocation, shortcut, appearance, superTip and
        /// enableImageTransparency, while DevExpress stores them on the button.
        /// </summary>
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft, DevExpress.XtraEditors.ImageLocation imageLocation, Image image, DevExpress.Utils.KeyShortcut shortcut, DevExpress.Utils.AppearanceObject appearance, string toolTip, object tag, DevExpress.Utils.SuperToolTip superTip, bool enableImageTransparency)
            : this(kind) { Caption = caption; Enabled = enabled; Visible = visible; Image = image; ToolTip = toolTip; Tag = tag; }
        public ButtonPredefines Kind { get; set; }
        public string Caption { get; set; }
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public Image Image { get; set; }
        public string ToolTip { get; set; }
        public object Tag { get; set; }
    }

    public class EditorButtonCollection : List<EditorButton>
    {
        /// <summary>
        /// Only AddRange numbers the buttons here, so a button put in by Add or Insert keeps Index
        /// 0. In DevExpress, Index is the button's position in its collection.
        /// </summary>
        public void AddRange(EditorButton[] buttons) { foreach (var b in buttons) { b.Index = Count; Add(b); } }
    }

    /// <summary>Dates (a date navigator's selection).</summary>
    public class DatesCollection : List<DateTime> { }

    public class ItemCheckEventArgs : EventArgs
    {
        public ItemCheckEventArgs(int index, CheckState state) { Index = index; State = state; }
        public int Index { get; }
        public CheckState State { get; }
    }
    public delegate void ItemCheckEventHandler(object sender, ItemCheckEventArgs e);

    /// <summary>A list that tells its owner when it changes.</summary>
    public class NotifyingList<T> : System.Collections.ObjectModel.Collection<T>
    {
        readonly Action changed;
        public NotifyingList(Action changed) { this.changed = changed; }
        public void AddRange(IEnumerable<T> items) { foreach (var i in items) Items.Add(i); changed?.Invoke(); }
        protected override void InsertItem(int index, T item) { base.InsertItem(index, item); changed?.Invoke(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); changed?.Invoke(); }
        protected override void SetItem(int index, T item) { base.SetItem(index, item); changed?.Invoke(); }
        protected override void ClearItems() { base.ClearItems(); changed?.Invoke(); }
    }

    public class ComboBoxItemCollection : NotifyingList<object>
    {
        public ComboBoxItemCollection(Action changed) : base(changed) { }
        public void AddRange(System.Collections.ICollection items) { var list = new List<object>(); foreach (var i in items) list.Add(i); base.AddRange(list); }
    }

    public class RadioGroupItem
    {
        public RadioGroupItem() { }
        public RadioGroupItem(object value, string description) { Value = value; Description = description; }
        public object Value { get; set; }
        public string Description { get; set; }
        public override string ToString() { return Description; }
    }

    public class RadioGroupItemCollection : NotifyingList<RadioGroupItem>
    {
        public RadioGroupItemCollection(Action changed) : base(changed) { }
        public void AddRange(RadioGroupItem[] items) { base.AddRange(items); }
    }

    public class CheckedListBoxItem
    {
        public CheckedListBoxItem() { }
        public CheckedListBoxItem(object value) { Value = value; }
        public CheckedListBoxItem(object value, string description, CheckState state) { Value = value; Description = description; CheckState = state; }
        public object Value { get; set; }
        public string Description { get; set; }
        CheckState checkState;
        internal Action<CheckState> CheckStateSet; // a list control's row this item shows
        public CheckState CheckState { get { return checkState; } set { checkState = value; CheckStateSet?.Invoke(value); } }
        public override string ToString() { return Description ?? Convert.ToString(Value); }
    }

    public class BaseContainerValidateEditorEventArgs : EventArgs
    {
        public BaseContainerValidateEditorEventArgs(object value) { Value = value; }
        public object Value { get; set; }
        public bool Valid { get; set; } = true;
        public string ErrorText { get; set; }
    }
    public delegate void BaseContainerValidateEditorEventHandler(object sender, BaseContainerValidateEditorEventArgs e);

    public class OpenLinkEventArgs : EventArgs
    {
        public OpenLinkEventArgs(object editValue) { EditValue = editValue; }
        public object EditValue { get; set; }
        public bool Handled { get; set; }
    }
    public delegate void OpenLinkEventHandler(object sender, OpenLinkEventArgs e);

    /// <summary>Shows one of its images at a time; a click moves to the next.</summary>
    public class ImageSlider : PictureBox, ISupportInitialize
    {
        int current = -1;
        public ImageSlider()
        {
            Images = new NotifyingList<Image>(() => { if (current < 0 && Images.Count > 0) SlideNext(); });
            SizeMode = PictureBoxSizeMode.StretchImage;
        }
        public NotifyingList<Image> Images { get; }
        /// <summary>
        /// LayoutMode is stored but never applied, so images are always stretched by the SizeMode
        /// set in the constructor. DevExpress lays images out by this mode.
        /// </summary>
        public ImageLayoutMode LayoutMode { get; set; }
        void SlideNext() { if (Images.Count == 0) return; current = (current + 1) % Images.Count; Image = Images[current]; }
        protected override void OnClick(EventArgs e) { SlideNext(); base.OnClick(e); }
        public void BeginInit() { }
        public void EndInit() { }
    }
}
