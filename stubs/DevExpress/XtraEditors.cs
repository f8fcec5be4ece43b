// Stand-in for DevExpress (DevExpress.XtraEditors): each editor is the nearest System.Windows.Forms control.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public enum ImageLocation { Default, TopLeft, TopCenter, TopRight, MiddleLeft, MiddleCenter, MiddleRight, BottomLeft, BottomCenter, BottomRight }
    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }
    public enum NavigatorButtonType { Custom, First, PrevPage, Prev, Next, NextPage, Last, Append, Remove, Edit, EndEdit, CancelEdit }

    public class XtraForm : Form
    {
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();
        public bool AllowMdiBar { get; set; }
    }

    public class XtraUserControl : UserControl { }

    /// <summary>A drop-down of its Properties.DataSource rows: shows DisplayMember, EditValue is the ValueMember of the row chosen.</summary>
    public class LookUpEdit : ComboBox
    {
        object pending;
        bool bound;
        public LookUpEdit() { DropDownStyle = ComboBoxStyle.DropDownList; }
        public DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit Properties { get; } = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
        public event EventHandler EditValueChanged;
        [System.ComponentModel.Bindable(true)]
        public object EditValue
        {
            get { return bound ? SelectedValue : pending; }
            set { if (bound) SelectedValue = value ?? DBNull.Value; else if (!Equals(pending, value)) { pending = value; EditValueChanged?.Invoke(this, EventArgs.Empty); } }
        }
        void Bind()
        {
            // Binding happens once, so a DataSource set or replaced in Properties afterwards
            // brings no new rows, unlike DevExpress, which rebinds when Properties.DataSource
            // changes.
            if (bound || Properties.DataSource == null) return;
            bound = true;
            DisplayMember = Properties.DisplayMember;
            ValueMember = Properties.ValueMember;
            DataSource = Properties.DataSource;
            SelectedIndex = -1;
            if (pending != null && pending != DBNull.Value) SelectedValue = pending;
        }
        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); Bind(); }
        protected override void OnDropDown(EventArgs e) { Bind(); base.OnDropDown(e); }
        protected override void OnSelectedIndexChanged(EventArgs e) { base.OnSelectedIndexChanged(e); if (bound) EditValueChanged?.Invoke(this, EventArgs.Empty); }
    }

    public static class XtraMessageBox
    {
        public static DialogResult Show(string text) { return MessageBox.Show(text); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton) { return MessageBox.Show(text, caption, buttons, icon, defaultButton); }
        public static DialogResult Show(IWin32Window owner, string text) { return MessageBox.Show(owner, text); }
        public static DialogResult Show(IWin32Window owner, string text, string caption) { return MessageBox.Show(owner, text, caption); }
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons) { return MessageBox.Show(owner, text, caption, buttons); }
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton) { return MessageBox.Show(owner, text, caption, buttons, icon, defaultButton); }
        public static DialogResult Show(string text, string caption) { return MessageBox.Show(text, caption); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons) { return MessageBox.Show(text, caption, buttons); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) { return MessageBox.Show(text, caption, buttons, icon); }
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) { return MessageBox.Show(owner, text, caption, buttons, icon); }
    }

    public class SimpleButton : Button
    {
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();
        ImageLocation imageLocation;
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public ImageLocation ImageLocation
        {
            get { return imageLocation; }
            // Only TopLeft and MiddleLeft move the image and every other location centres it,
            // whereas DevExpress places the image at each of the nine positions.
            set { imageLocation = value; ImageAlign = value == ImageLocation.TopLeft ? ContentAlignment.TopLeft : value == ImageLocation.MiddleLeft ? ContentAlignment.MiddleLeft : ContentAlignment.MiddleCenter; }
        }
        protected override void OnHandleCreated(EventArgs e) { Appearance.ApplyTo(this); base.OnHandleCreated(e); }
    }

    public class LabelControl : Label
    {
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();
        LabelAutoSizeMode autoSizeMode;
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public LabelAutoSizeMode AutoSizeMode
        {
            get { return autoSizeMode; }
            // Vertical turns auto-size off here, while DevExpress keeps the width and wraps the
            // text, growing the height.
            set { autoSizeMode = value; AutoSize = value == LabelAutoSizeMode.Default || value == LabelAutoSizeMode.Horizontal; }
        }
        public LabelControl() { AutoSize = true; }
        protected override void OnHandleCreated(EventArgs e) { Appearance.ApplyTo(this); base.OnHandleCreated(e); }
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        /// <summary>
        /// The border style is stored but never drawn, unlike DevExpress, which draws the chosen
        /// border; GroupControl's BorderStyle is the same.
        /// </summary>
        public new BorderStyles BorderStyle { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
        protected override void OnHandleCreated(EventArgs e) { Appearance.ApplyTo(this); base.OnHandleCreated(e); }
    }

    public class GroupControl : GroupBox, ISupportInitialize
    {
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public BorderStyles BorderStyle { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
        protected override void OnHandleCreated(EventArgs e) { Appearance.ApplyTo(this); base.OnHandleCreated(e); }
    }

    public class SplitContainerControl : SplitContainer, ISupportInitialize
    {
        public int SplitterPosition { get { return SplitterDistance; } set { try { SplitterDistance = value; } catch (Exception) { } } }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>TextBox whose value is EditValue and whose settings are in Properties.</summary>
    public class TextEdit : TextBox
    {
        SuperToolTip superTip;
        public SuperToolTip SuperTip { get { return superTip; } set { superTip = value; SuperTips.Set(this, value); } }
        public TextEdit() { Properties.Changed += ApplyProperties; }
        public RepositoryItemTextEdit Properties { get; } = new RepositoryItemTextEdit();
        /// <summary>
        /// EditValue always reads back as the text string, so a number or date set here returns as
        /// its string, unlike DevExpress, which keeps the object assigned.
        /// </summary>
        public object EditValue
        {
            get { return Text; }
            set { Text = Convert.ToString(value); }
        }
        public bool IsModified { get; set; }
        public event EventHandler EditValueChanged;
        public object StyleController { get; set; }
        protected override void OnTextChanged(EventArgs e) { IsModified = true; base.OnTextChanged(e); EditValueChanged?.Invoke(this, EventArgs.Empty); }
        void ApplyProperties()
        {
            // In DevExpress a MaxLength of 0 means no limit; here it becomes 32767, the TextBox
            // default.
            MaxLength = Properties.MaxLength > 0 ? Properties.MaxLength : 32767;
            PasswordChar = Properties.PasswordChar;
            ReadOnly = Properties.ReadOnly;
        }
        protected override void OnHandleCreated(EventArgs e) { ApplyProperties(); Properties.Appearance.ApplyTo(this); base.OnHandleCreated(e); }
    }

    public class MemoEdit : TextEdit
    {
        public MemoEdit() { Multiline = true; ScrollBars = ScrollBars.Vertical; AcceptsReturn = true; }
    }

    public class HyperLinkEdit : LinkLabel
    {
        object editValue;
        public HyperLinkEdit() { Properties.Changed += () => Text = Properties.Caption ?? Convert.ToString(editValue); }
        public RepositoryItemHyperLinkEdit Properties { get; } = new RepositoryItemHyperLinkEdit();
        public object EditValue { get { return editValue; } set { editValue = value; if (Properties.Caption == null) Text = Convert.ToString(value); } }
        public event OpenLinkEventHandler OpenLink;
        protected override void OnLinkClicked(LinkLabelLinkClickedEventArgs e)
        {
            base.OnLinkClicked(e);
            OpenLink?.Invoke(this, new OpenLinkEventArgs(EditValue));
        }
    }

    /// <summary>ComboBox whose items are Properties.Items.</summary>
    public class ComboBoxEdit : ComboBox
    {
        SuperToolTip superTip;
        public SuperToolTip SuperTip { get { return superTip; } set { superTip = value; SuperTips.Set(this, value); } }
        public ComboBoxEdit() { Properties.Changed += ApplyProperties; }
        public RepositoryItemComboBox Properties { get; } = new RepositoryItemComboBox();
        public object EditValue
        {
            get { return SelectedItem ?? (DropDownStyle == ComboBoxStyle.DropDownList ? null : Text); }
            set { if (value != null && Items.Contains(value)) SelectedItem = value; else { SelectedIndex = -1; if (DropDownStyle != ComboBoxStyle.DropDownList) Text = Convert.ToString(value); } }
        }
        public event EventHandler EditValueChanged;
        public void ShowPopup() { DroppedDown = true; }
        protected override void OnSelectedIndexChanged(EventArgs e) { base.OnSelectedIndexChanged(e); EditValueChanged?.Invoke(this, EventArgs.Empty); }
        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); if (SelectedIndex < 0) EditValueChanged?.Invoke(this, EventArgs.Empty); }
        void ApplyProperties()
        {
            var selected = SelectedItem;
            Items.Clear();
            foreach (var i in Properties.Items) Items.Add(i);
            if (selected != null && Items.Contains(selected)) SelectedItem = selected;
            DropDownStyle = Properties.TextEditStyle == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
            // Read-only disables the whole box here, while DevExpress keeps a read-only editor
            // enabled and focusable but unchangeable.
            Enabled = !Properties.ReadOnly;
        }
    }

    /// <summary>NumericUpDown with DevExpress's Properties.MinValue/MaxValue (both 0: no limits).</summary>
    public class SpinEdit : NumericUpDown
    {
        SuperToolTip superTip;
        public SuperToolTip SuperTip { get { return superTip; } set { superTip = value; SuperTips.Set(this, value); } }
        public SpinEdit() { Properties.Changed += ApplyProperties; ApplyProperties(); }
        public RepositoryItemSpinEdit Properties { get; } = new RepositoryItemSpinEdit();
        public object EditValue { get { return Value; } set { Value = Clamp(Convert.ToDecimal(value ?? 0m)); } }
        public new decimal Value { get { return base.Value; } set { base.Value = Clamp(value); } }
        public event EventHandler EditValueChanged;
        decimal Clamp(decimal v) { return Math.Max(Minimum, Math.Min(Maximum, v)); }
        protected override void OnValueChanged(EventArgs e) { base.OnValueChanged(e); EditValueChanged?.Invoke(this, EventArgs.Empty); }
        void ApplyProperties()
        {
            bool unlimited = Properties.MinValue == 0 && Properties.MaxValue == 0;
            // NumericUpDown always has bounds, so "no limits" becomes plus or minus one billion,
            // where DevExpress leaves the value unbounded; a maximum below the minimum is also
            // replaced by one billion.
            Maximum = unlimited || Properties.MaxValue < Properties.MinValue ? 1000000000m : Properties.MaxValue;
            Minimum = unlimited ? -1000000000m : Properties.MinValue;
            DecimalPlaces = Properties.IsFloatValue ? 2 : 0;
            ReadOnly = Properties.ReadOnly;
        }
    }

    /// <summary>CheckBox with Properties.Caption and a Boolean EditValue.</summary>
    public class CheckEdit : CheckBox
    {
        SuperToolTip superTip;
        public SuperToolTip SuperTip { get { return superTip; } set { superTip = value; SuperTips.Set(this, value); } }
        /// <summary>
        /// Read-only disables the box here, where DevExpress leaves it enabled but unchangeable.
        /// </summary>
        public CheckEdit() { Properties.Changed += () => { if (Properties.Caption != null) Text = Properties.Caption; Enabled = !Properties.ReadOnly; }; AutoSize = true; }
        public RepositoryItemCheckEdit Properties { get; } = new RepositoryItemCheckEdit();
        public object StyleController { get; set; }
        public object EditValue { get { return Checked; } set { Checked = value != null && value != DBNull.Value && Convert.ToBoolean(value); } }
        public event EventHandler EditValueChanged;
        protected override void OnCheckedChanged(EventArgs e) { base.OnCheckedChanged(e); EditValueChanged?.Invoke(this, EventArgs.Empty); }
        protected override void OnHandleCreated(EventArgs e) { Properties.Appearance.ApplyTo(this); base.OnHandleCreated(e); }
    }

    /// <summary>A panel of radio buttons made from Properties.Items, in columns when they don't fit in one; EditValue is the chosen item's Value.</summary>
    public class RadioGroup : Panel
    {
        int selectedIndex = -1;
        object editValue; // the value asked for, chosen again when the items change
        public RadioGroup() { Properties.Changed += Rebuild; }
        public RepositoryItemRadioGroup Properties { get; } = new RepositoryItemRadioGroup();
        public event EventHandler SelectedIndexChanged;
        public event EventHandler EditValueChanged;
        public int SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                if (value == selectedIndex) return;
                selectedIndex = value;
                if (value >= 0 && value < Properties.Items.Count) editValue = Properties.Items[value].Value;
                for (int i = 0; i < Controls.Count; i++) ((RadioButton)Controls[i]).Checked = i == value;
                SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }
        public object EditValue
        {
            get { return selectedIndex >= 0 && selectedIndex < Properties.Items.Count ? Properties.Items[selectedIndex].Value : null; }
            set
            {
                editValue = value;
                for (int i = 0; i < Properties.Items.Count; i++)
                    if (Equals(Properties.Items[i].Value, value)) { SelectedIndex = i; return; }
                SelectedIndex = -1;
            }
        }
        void Rebuild()
        {
            Controls.Clear();
            for (int i = 0; i < Properties.Items.Count; i++)
            {
                int index = i;
                var rb = new RadioButton { Text = Properties.Items[i].Description, AutoEllipsis = true, Checked = i == selectedIndex };
                rb.CheckedChanged += (s, e) => { if (rb.Checked) SelectedIndex = index; };
                Controls.Add(rb);
            }
            EditValue = editValue;
        }
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            int rows = Math.Max(1, (Height - 4) / 22), columns = (Controls.Count + rows - 1) / rows;
            for (int i = 0; i < Controls.Count; i++) Controls[i].SetBounds(4 + i / rows * ((Width - 4) / columns), 2 + i % rows * 22, (Width - 4) / columns - 4, 22);
        }
    }

    public class ListBoxControl : ListBox, ISupportInitialize
    {
        public int LeftCoord { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public enum NavigatorButtonsTextLocation { None, Begin, Center, End }

    /// <summary>The buttons of a DataNavigator, one per kind.</summary>
    public class NavigatorButtons
    {
        readonly System.Collections.Generic.Dictionary<NavigatorButtonType, NavigatorButton> buttons = new System.Collections.Generic.Dictionary<NavigatorButtonType, NavigatorButton>();
        public NavigatorButton this[NavigatorButtonType type] { get { NavigatorButton b; if (!buttons.TryGetValue(type, out b)) buttons[type] = b = new NavigatorButton(type); return b; } }
        public NavigatorButton Append { get { return this[NavigatorButtonType.Append]; } }
        public NavigatorButton Remove { get { return this[NavigatorButtonType.Remove]; } }
        public NavigatorButton EndEdit { get { return this[NavigatorButtonType.EndEdit]; } }
        public NavigatorButton CancelEdit { get { return this[NavigatorButtonType.CancelEdit]; } }
    }

    public class NavigatorButton
    {
        public NavigatorButton(NavigatorButtonType type) { ButtonType = type; }
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public NavigatorButtonType ButtonType { get; }
    }

    public class NavigatorButtonClickEventArgs : EventArgs
    {
        public NavigatorButtonClickEventArgs(NavigatorButton button) { Button = button; }
        public NavigatorButton Button { get; }
        public bool Handled { get; set; }
    }
    public delegate void NavigatorButtonClickEventHandler(object sender, NavigatorButtonClickEventArgs e);

    /// <summary>First/Prev/Next/Last/Append/Remove buttons over the position of a BindingSource (or any list's CurrencyManager).</summary>
    public class DataNavigator : FlowLayoutPanel
    {
        object dataSource;
        readonly Label position = new Label { AutoSize = true, Margin = new Padding(4, 4, 4, 0) };
        public DataNavigator()
        {
            // Only First, Prev, Next, Last, Append and Remove get buttons; the Edit, EndEdit,
            // CancelEdit, NextPage and PrevPage buttons that DevExpress shows are absent.
            WrapContents = false;
            Add("|<", NavigatorButtonType.First); Add("<", NavigatorButtonType.Prev);
            Controls.Add(position);
            Add(">", NavigatorButtonType.Next); Add(">|", NavigatorButtonType.Last);
            Add("+", NavigatorButtonType.Append); Add("-", NavigatorButtonType.Remove);
        }
        public object StyleController { get; set; }
        /// <summary>
        /// The buttons' Enabled and Visible flags and TextLocation change nothing on screen here,
        /// unlike DevExpress, which disables or hides each button and places the record text.
        /// </summary>
        public NavigatorButtons Buttons { get; } = new NavigatorButtons();
        public NavigatorButtonsTextLocation TextLocation { get; set; }
        public event NavigatorButtonClickEventHandler ButtonClick;
        public object DataSource
        {
            get { return dataSource; }
            set
            {
                if (Manager != null) Manager.PositionChanged -= ShowPosition;
                dataSource = value;
                if (Manager != null) Manager.PositionChanged += ShowPosition;
                ShowPosition(this, EventArgs.Empty);
            }
        }
        CurrencyManager Manager
        {
            get
            {
                if (dataSource is BindingSource bs) return bs.CurrencyManager;
                return dataSource == null ? null : (CurrencyManager)BindingContext?[dataSource];
            }
        }
        void ShowPosition(object sender, EventArgs e) { var m = Manager; position.Text = m == null ? "" : $"{m.Position + 1} of {m.Count}"; }
        void Add(string text, NavigatorButtonType type)
        {
            var b = new Button { Text = text, Size = new Size(28, 22), Margin = new Padding(0) };
            b.Click += (s, e) => Press(type);
            Controls.Add(b);
        }
        void Press(NavigatorButtonType type)
        {
            var args = new NavigatorButtonClickEventArgs(Buttons[type]);
            ButtonClick?.Invoke(this, args);
            var m = Manager;
            if (args.Handled || m == null) return;
            switch (type)
            {
                case NavigatorButtonType.First: m.Position = 0; break;
                case NavigatorButtonType.Prev: m.Position--; break;
                case NavigatorButtonType.Next: m.Position++; break;
                case NavigatorButtonType.Last: m.Position = m.Count - 1; break;
                case NavigatorButtonType.Append: m.AddNew(); break;
                case NavigatorButtonType.Remove: if (m.Count > 0) m.RemoveAt(m.Position); break;
            }
            ShowPosition(this, EventArgs.Empty);
        }
    }
}
