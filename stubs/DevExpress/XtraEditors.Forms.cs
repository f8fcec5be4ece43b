// Stand-in for DevExpress (DevExpress.XtraEditors): the editors the Scheduler's forms add (lookups, check lists,
// date and time editors), each on the nearest System.Windows.Forms control.
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    /// <summary>A CheckedListBox; Items[i] gives the DevExpress item view (Value, CheckState) of row i.</summary>
    public class BaseCheckedListBoxControl : CheckedListBox, ISupportInitialize
    {
        public BaseCheckedListBoxControl() { Items = new ItemView(this); }
        public new ItemView Items { get; }
        public int ItemCount => base.Items.Count;
        public SortOrder SortOrder { get; set; } // the project binds lists already in order
        public void BeginInit() { }
        public void EndInit() { }

        public class ItemView
        {
            readonly BaseCheckedListBoxControl owner;
            internal ItemView(BaseCheckedListBoxControl owner) { this.owner = owner; }
            public int Count => owner.ItemCount;
            public int Add(object item) { return owner.BaseItems.Add(item); }
            public void Clear() { owner.BaseItems.Clear(); }
            public CheckedListBoxItem this[int index]
            {
                get
                {
                    var o = owner;
                    // Each read builds a new item from the row, unlike DevExpress, whose Items
                    // returns the item objects that were added.
                    var item = new CheckedListBoxItem(ValueOf(o, o.GetBaseItem(index)), o.GetItemText(o.GetBaseItem(index)), o.GetItemCheckState(index));
                    item.CheckStateSet = s => o.SetItemCheckState(index, s);
                    return item;
                }
            }
            static object ValueOf(ListControl c, object item)
            {
                if (string.IsNullOrEmpty(c.ValueMember) || item == null) return item;
                var p = TypeDescriptor.GetProperties(item).Find(c.ValueMember, true);
                return p == null ? item : p.GetValue(item);
            }
        }
        object GetBaseItem(int index) { return base.Items[index]; }
        ObjectCollection BaseItems { get { return base.Items; } }
    }

    /// <summary>A checked list; ItemCheck is raised after an item's check state has changed.</summary>
    public class CheckedListBoxControl : BaseCheckedListBoxControl
    {
        public new event DevExpress.XtraEditors.Controls.ItemCheckEventHandler ItemCheck;
        protected override void OnItemCheck(System.Windows.Forms.ItemCheckEventArgs ice)
        {
            base.OnItemCheck(ice);
            var e = new DevExpress.XtraEditors.Controls.ItemCheckEventArgs(ice.Index, ice.NewValue);
            if (IsHandleCreated) BeginInvoke((Action)(() => ItemCheck?.Invoke(this, e)));
        }
        public void CheckAll() { for (int i = 0; i < ItemCount; i++) SetItemChecked(i, true); }
        public void UnCheckAll() { for (int i = 0; i < ItemCount; i++) SetItemChecked(i, false); }
    }

    /// <summary>A time-of-day picker.</summary>
    public class TimeEdit : DateTimePicker
    {
        public TimeEdit() { Format = DateTimePickerFormat.Time; ShowUpDown = true; }
        public DateTime Time { get { return Value; } set { Value = value < MinDate ? MinDate.Date + value.TimeOfDay : value; } }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum BestFitMode { None, BestFit, BestFitResizePopup }

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; }
    }
    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    /// <summary>A column of a lookup's drop-down list.</summary>
    public class LookUpColumnInfo
    {
        public LookUpColumnInfo(string fieldName, int width, string caption) { FieldName = fieldName; Width = width; Caption = caption; }
        public LookUpColumnInfo(string fieldName, string caption) { FieldName = fieldName; Caption = caption; }
        /// <summary>
        /// The format type, format string and alignment are dropped, and the next constructor drops
        /// the sort order too; DevExpress applies them to the drop-down column.
        /// </summary>
        public LookUpColumnInfo(string fieldName, string caption, int width, DevExpress.Utils.FormatType formatType, string formatString, bool visible, DevExpress.Utils.HorzAlignment alignment)
        {
            FieldName = fieldName; Caption = caption; Width = width; Visible = visible;
        }
        public LookUpColumnInfo(string fieldName, string caption, int width, DevExpress.Utils.FormatType formatType, string formatString, bool visible, DevExpress.Utils.HorzAlignment alignment, DevExpress.Data.ColumnSortOrder sortOrder)
            : this(fieldName, caption, width, formatType, formatString, visible, alignment) { }
        public string FieldName { get; set; }
        public string Caption { get; set; }
        public int Width { get; set; }
        public bool Visible { get; set; } = true;
    }

    public class LookUpColumnInfoCollection : System.Collections.Generic.List<LookUpColumnInfo>
    {
        public new void AddRange(System.Collections.Generic.IEnumerable<LookUpColumnInfo> columns) { base.AddRange(columns); }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    using DevExpress.XtraEditors.Controls;

    /// <summary>A lookup: shows DisplayMember of the DataSource row whose ValueMember is the value.</summary>
    public class RepositoryItemLookUpEdit : RepositoryItemButtonEdit
    {
        public RepositoryItemLookUpEdit Properties => this;
        /// <summary>
        /// BestFitMode, PopupWidth and Columns are only stored in this stub; DevExpress uses them
        /// to size and lay out the drop-down list.
        /// </summary>
        public BestFitMode BestFitMode { get; set; }
        public object DataSource { get; set; }
        public string DisplayMember { get; set; }
        public string ValueMember { get; set; }
        public int PopupWidth { get; set; }
        public LookUpColumnInfoCollection Columns { get; } = new LookUpColumnInfoCollection();
        public event ButtonPressedEventHandler ButtonPressed;
        public event EventHandler EditValueChanged;
        internal void RaiseButtonPressed(object sender, EditorButton button) { ButtonPressed?.Invoke(sender, new ButtonPressedEventArgs(button)); }
        internal void RaiseEditValueChanged(object sender) { EditValueChanged?.Invoke(sender, EventArgs.Empty); }
    }
}
