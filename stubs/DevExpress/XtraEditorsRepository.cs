// Stand-in for DevExpress (DevExpress.XtraEditors.Repository, .Mask): the editors' property holders.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, Numeric, DateTime, RegEx, Simple, Regular }

    public class MaskProperties
    {
        public MaskType MaskType { get; set; }
        public string EditMask { get; set; }
        public bool ShowPlaceHolders { get; set; }
        public bool SaveLiteral { get; set; }
        public bool IgnoreMaskBlank { get; set; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Settings of an editor; the owning control reads them back when they change.</summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        /// <summary>
        /// Only the setters that call OnChanged, and EndInit, raise Changed. NullText, BorderStyle,
        /// AllowNullInput, Appearance and the other plain properties are stored without notice,
        /// whereas DevExpress passes every property change on to its editors.
        /// </summary>
        internal event Action Changed;
        protected void OnChanged() { Changed?.Invoke(); }
        public string Name { get; set; }
        public bool AutoHeight { get; set; }
        public bool AutoWidth { get; set; }
        public DefaultBoolean AllowHtmlDraw { get; set; }
        public DefaultBoolean AllowNullInput { get; set; }
        public string NullText { get; set; }
        public BorderStyles BorderStyle { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        bool readOnly;
        public bool ReadOnly { get { return readOnly; } set { readOnly = value; OnChanged(); } }
        public void BeginInit() { }
        public void EndInit() { OnChanged(); }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        int maxLength;
        char passwordChar;
        public int MaxLength { get { return maxLength; } set { maxLength = value; OnChanged(); } }
        public char PasswordChar { get { return passwordChar; } set { passwordChar = value; OnChanged(); } }
        public string NullValuePrompt { get; set; }
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
        public Mask.MaskProperties Mask { get; } = new Mask.MaskProperties();
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        TextEditStyles textEditStyle;
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public TextEditStyles TextEditStyle { get { return textEditStyle; } set { textEditStyle = value; OnChanged(); } }
    }

    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        public RepositoryItemComboBox() { Items = new ComboBoxItemCollection(OnChanged); }
        public ComboBoxItemCollection Items { get; }
    }

    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        decimal minValue, maxValue;
        public decimal MinValue { get { return minValue; } set { minValue = value; OnChanged(); } }
        public decimal MaxValue { get { return maxValue; } set { maxValue = value; OnChanged(); } }
        public bool IsFloatValue { get; set; } = true;
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        string caption;
        public string Caption { get { return caption; } set { caption = value; OnChanged(); } }
    }

    public class RepositoryItemHyperLinkEdit : RepositoryItemTextEdit
    {
        string caption;
        public KeyShortcut StartKey { get; set; }
        public string Caption { get { return caption; } set { caption = value; OnChanged(); } }
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        public RepositoryItemRadioGroup() { Items = new RadioGroupItemCollection(OnChanged); }
        public RadioGroupItemCollection Items { get; }
    }

    public class RepositoryItemTimeEdit : RepositoryItemButtonEdit { }

    public class RepositoryItemDateEdit : RepositoryItemButtonEdit
    {
        public RepositoryItemTimeEdit VistaTimeProperties { get; } = new RepositoryItemTimeEdit();
    }

    public class RepositoryItemRangeTrackBar : RepositoryItem { }

    public class RepositoryItemProgressBar : RepositoryItem
    {
        public int Step { get; set; } = 10;
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        public int LinesCount { get; set; }
    }

    /// <summary>Settings of a drop-down that picks a row of DataSource: shows DisplayMember, its value is ValueMember.</summary>
    public class RepositoryItemLookUpEditBase : RepositoryItemButtonEdit
    {
        object dataSource;
        public object DataSource { get { return dataSource; } set { dataSource = value; OnChanged(); } }
        /// <summary>
        /// DisplayMember and ValueMember raise no Changed here, unlike DataSource. In DevExpress,
        /// changing either of them updates the editor.
        /// </summary>
        public string DisplayMember { get; set; }
        public string ValueMember { get; set; }
        public System.Drawing.Size PopupFormMinSize { get; set; }
        public bool ValidateOnEnterKey { get; set; }
        public bool ImmediatePopup { get; set; }
        public event EventHandler Popup;
        public event ButtonPressedEventHandler ButtonClick;
        public event ButtonPressedEventHandler ButtonPressed;
        internal void OnPopup() { Popup?.Invoke(this, EventArgs.Empty); }
        internal void OnButton(EditorButton button) { var e = new ButtonPressedEventArgs(button); ButtonPressed?.Invoke(this, e); ButtonClick?.Invoke(this, e); }
    }

    public class RepositoryItemGridLookUpEdit : RepositoryItemLookUpEditBase
    {
        public XtraGrid.Views.Grid.GridView View { get; set; } = new XtraGrid.Views.Grid.GridView();
        public void EndUpdate() { OnChanged(); }
    }

    public class RepositoryItemCollection : List<RepositoryItem>
    {
        public void AddRange(RepositoryItem[] items) { base.AddRange(items); }
    }
    public class RepositoryItemColorEdit : RepositoryItemButtonEdit { }
}
