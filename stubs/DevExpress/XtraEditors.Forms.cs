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
            public CheckedListBoxItem this[int index]
            {
                get
                {
                    var o = owner;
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
    }

    public class CheckedListBoxControl : BaseCheckedListBoxControl { }

    /// <summary>A time-of-day picker.</summary>
    public class TimeEdit : DateTimePicker
    {
        public TimeEdit() { Format = DateTimePickerFormat.Time; ShowUpDown = true; }
        public DateTime Time { get { return Value; } set { Value = value < MinDate ? MinDate.Date + value.TimeOfDay : value; } }
    }
}
