// Stand-in for DevExpress (DevExpress.XtraVerticalGrid): a vertical property grid showing the focused record
// of its DataSource (or its own unbound values) as one caption and one editor per row.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraVerticalGrid.Events;
using DevExpress.XtraVerticalGrid.Rows;

namespace DevExpress.XtraVerticalGrid
{
    public enum TreeButtonStyle { Default, TreeView, ExplorerBar, ExpandTree }

    public class VGridOptionsBehavior
    {
        public bool AutoFocusNewRecord { get; set; }
    }

    public class VGridAppearanceCollection
    {
        public AppearanceObject FocusedRecord { get; } = new AppearanceObject();
    }

    public class VGridControl : UserControl, ISupportInitialize
    {
        object dataSource;
        CurrencyManager manager;
        BindingContext ownContext; // until the grid is on a form
        int unboundRecord;
        BaseRow focusedRow;
        bool loading, recordModified;
        readonly Dictionary<BaseRow, Control> editors = new Dictionary<BaseRow, Control>();
        readonly ErrorProvider errors = new ErrorProvider { BlinkStyle = ErrorBlinkStyle.NeverBlink };

        public VGridControl()
        {
            AutoScroll = true;
            BackColor = SystemColors.Window;
            Rows = new VGridRows(() => { if (IsHandleCreated) Rebuild(); });
        }

        public VGridRows Rows { get; }
        public TreeButtonStyle TreeButtonStyle { get; set; }
        public VGridOptionsBehavior OptionsBehavior { get; } = new VGridOptionsBehavior();
        public VGridAppearanceCollection Appearance { get; } = new VGridAppearanceCollection();
        public int RowHeaderWidth { get; set; } = 100;
        public int RecordWidth { get; set; }
        public DevExpress.XtraEditors.Repository.RepositoryItemCollection RepositoryItems { get; } = new DevExpress.XtraEditors.Repository.RepositoryItemCollection();
        public void CloseEditor() { if (focusedRow != null && editors.TryGetValue(focusedRow, out var ed)) Post(focusedRow, ed); }

        public event BaseContainerValidateEditorEventHandler ValidatingEditor;
        public event ValidateRecordEventHandler ValidateRecord;
        public event InvalidRecordExceptionEventHandler InvalidRecordException;
        public event RecordIndexEventHandler InitNewRecord;
        public event EventHandler ShownEditor;
        public event EventHandler HiddenEditor;
        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event IndexChangedEventHandler FocusedRecordChanged;
        public event CellValueChangedEventHandler CellValueChanging;
        public event CellValueChangedEventHandler CellValueChanged;
        public event RecordObjectEventHandler RecordUpdated;

        #region data
        public object DataSource
        {
            get { return dataSource; }
            set { dataSource = value; Attach(); }
        }

        void Attach()
        {
            if (manager != null) { manager.PositionChanged -= OnPositionChanged; manager.ListChanged -= OnListChanged; }
            manager = null;
            if (dataSource is BindingSource bs) manager = bs.CurrencyManager;
            else if (dataSource != null) manager = (CurrencyManager)(BindingContext ?? (ownContext = ownContext ?? new BindingContext()))[dataSource];
            if (manager != null) { manager.PositionChanged += OnPositionChanged; manager.ListChanged += OnListChanged; }
            LoadValues();
        }
        protected override void OnParentBindingContextChanged(EventArgs e) { base.OnParentBindingContextChanged(e); if (dataSource != null && !(dataSource is BindingSource)) Attach(); }

        int lastRecord;
        void OnPositionChanged(object sender, EventArgs e)
        {
            recordModified = false;
            LoadValues();
            int now = FocusedRecord;
            if (now != lastRecord) { lastRecord = now; FocusedRecordChanged?.Invoke(this, new IndexChangedEventArgs()); }
        }
        void OnListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemAdded && !loading && XtraGrid.Views.Grid.GridView.IsNewItem(manager, e.NewIndex))
            {
                InitNewRecord?.Invoke(this, new RecordIndexEventArgs(e.NewIndex));
                if (OptionsBehavior.AutoFocusNewRecord && manager.Position != e.NewIndex) manager.Position = e.NewIndex;
                recordModified = true;
            }
            if (!loading) LoadValues();
        }

        public int RecordCount => manager?.Count ?? 1;
        public int FocusedRecord
        {
            get { return manager?.Position ?? unboundRecord; }
            set
            {
                if (value == FocusedRecord || !CloseRecord()) return;
                if (manager != null) manager.Position = value;
                else { unboundRecord = value; LoadValues(); FocusedRecordChanged?.Invoke(this, new IndexChangedEventArgs()); }
            }
        }
        public object GetRecordObject(int recordIndex)
        {
            return manager != null && recordIndex >= 0 && recordIndex < manager.Count ? manager.List[recordIndex] : null;
        }

        PropertyDescriptor Property(BaseRow row)
        {
            string f = row?.Properties.FieldName;
            return manager == null || string.IsNullOrEmpty(f) ? null : manager.GetItemProperties().Find(f, true);
        }
        Type ValueType(BaseRow row)
        {
            var p = Property(row);
            if (p != null) return Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
            switch (row.Properties.UnboundType)
            {
                case UnboundColumnType.Boolean: return typeof(bool);
                case UnboundColumnType.Integer: return typeof(int);
                case UnboundColumnType.Decimal: return typeof(decimal);
                case UnboundColumnType.DateTime: return typeof(DateTime);
                case UnboundColumnType.String: return typeof(string);
                default: return typeof(object);
            }
        }

        public object GetCellValue(BaseRow row, int recordIndex)
        {
            if (row == null) return null;
            var p = Property(row);
            if (p != null) { var rec = GetRecordObject(recordIndex); return rec == null ? null : p.GetValue(rec); }
            row.Properties.values.TryGetValue(recordIndex, out var v);
            return v;
        }
        public void SetCellValue(BaseRow row, int recordIndex, object value)
        {
            if (row == null) return;
            var p = Property(row);
            if (p != null)
            {
                var rec = GetRecordObject(recordIndex);
                if (rec == null || XtraGrid.Views.Grid.GridView.KeepsOwnNumber(rec, p.Name, value)) return;
                if (rec is IEditableObject ed) ed.BeginEdit();
                p.SetValue(rec, value ?? (p.PropertyType.IsValueType && Nullable.GetUnderlyingType(p.PropertyType) == null ? (object)DBNull.Value : null));
            }
            else row.Properties.values[recordIndex] = value;
            if (recordIndex == FocusedRecord) { recordModified = true; LoadValue(row); }
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(recordIndex));
        }

        public void RefreshDataSource() { manager?.Refresh(); LoadValues(); }

        public void AddNewRecord()
        {
            if (manager == null || !CloseRecord()) return;
            manager.AddNew();
            manager.Position = manager.Count - 1;
        }
        public void DeleteRecord(int recordIndex)
        {
            if (manager != null && recordIndex >= 0 && recordIndex < manager.Count) { recordModified = false; manager.RemoveAt(recordIndex); }
        }
        #endregion

        #region rows
        IEnumerable<BaseRow> AllRows() { return Rows.Flatten(); }
        public BaseRow GetFirst() { foreach (var r in AllRows()) return r; return null; }
        public BaseRow GetNext(BaseRow row)
        {
            bool found = false;
            foreach (var r in AllRows()) { if (found) return r; if (r == row) found = true; }
            return null;
        }
        public BaseRow GetRowByFieldName(string fieldName) { return Rows.GetRowByFieldName(fieldName, true); }

        public BaseRow FocusedRow
        {
            get { return focusedRow; }
            set { if (value != null && editors.TryGetValue(value, out var ed)) ed.Focus(); else SetFocusedRow(value); }
        }
        void SetFocusedRow(BaseRow row)
        {
            if (row == focusedRow) return;
            focusedRow = row;
            FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(row));
        }

        /// <summary>The text editor of the focused row while it has the focus.</summary>
        public TextEdit ActiveEditor { get; private set; }
        public void HideEditor() { if (focusedRow != null) LoadValue(focusedRow); }

        public void SetRowError(RowProperties properties, string errorText)
        {
            foreach (var r in AllRows())
                if (r.Properties == properties && editors.TryGetValue(r, out var ed)) { errors.SetError(ed, errorText); r.Properties.error = errorText; }
        }
        public void ClearRowErrors()
        {
            foreach (var r in AllRows()) { r.Properties.error = null; if (editors.TryGetValue(r, out var ed)) errors.SetError(ed, ""); }
        }
        public bool HasRowErrors { get { foreach (var r in AllRows()) if (!string.IsNullOrEmpty(r.Properties.error)) return true; return false; } }
        #endregion

        #region validation
        /// <summary>Raises ValidateRecord for a changed record; false keeps the user on it.</summary>
        bool CloseRecord()
        {
            if (!recordModified) return true;
            int record = FocusedRecord;
            var args = new ValidateRecordEventArgs(record);
            ValidateRecord?.Invoke(this, args);
            if (!args.Valid)
            {
                var ex = new InvalidRecordExceptionEventArgs(args.ErrorText ?? "Invalid record", record);
                InvalidRecordException?.Invoke(this, ex);
                switch (ex.ExceptionMode)
                {
                    case ExceptionMode.Ignore: manager?.CancelCurrentEdit(); recordModified = false; LoadValues(); return true;
                    case ExceptionMode.ThrowException: throw new Exception(ex.ErrorText);
                    case ExceptionMode.DisplayError: MessageBox.Show(ex.ErrorText); return false;
                    default: return false;
                }
            }
            ClearRowErrors();
            manager?.EndCurrentEdit();
            recordModified = false;
            RecordUpdated?.Invoke(this, new RecordObjectEventArgs());
            return true;
        }
        protected override void OnValidating(CancelEventArgs e)
        {
            base.OnValidating(e);
            if (!e.Cancel && !CloseRecord()) e.Cancel = true;
        }
        #endregion

        #region editors
        public void BeginInit() { }
        public void EndInit() { if (IsHandleCreated) Rebuild(); }
        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); Rebuild(); }

        void Rebuild()
        {
            SuspendLayout();
            Controls.Clear();
            editors.Clear();
            int y = 0, h = 21;
            foreach (var row in AllRows())
            {
                if (row is CategoryRow)
                {
                    Controls.Add(new Label { Text = row.Properties.Caption, Location = new Point(0, y), Size = new Size(ClientSize.Width, h), Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right, TextAlign = ContentAlignment.MiddleLeft, Font = new Font(Font, FontStyle.Bold), BackColor = SystemColors.ControlDark });
                    y += h + 1;
                    continue;
                }
                Controls.Add(new Label { Text = row.Properties.Caption, Location = new Point(0, y), Size = new Size(RowHeaderWidth, h), TextAlign = ContentAlignment.MiddleLeft, BackColor = SystemColors.Control });
                var ed = CreateEditor(row);
                ed.Location = new Point(RowHeaderWidth + 1, y);
                ed.Width = Math.Max(40, ClientSize.Width - RowHeaderWidth - 20);
                ed.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
                editors[row] = ed;
                Controls.Add(ed);
                y += h + 1;
            }
            ResumeLayout();
            LoadValues();
        }

        Control CreateEditor(BaseRow row)
        {
            Control ed = ValueType(row) == typeof(bool) ? (Control)new CheckEdit { Text = "" } : new TextEdit { BorderStyle = BorderStyle.FixedSingle };
            if (row.Properties.RowEdit is RepositoryItemLookUpEdit lookup && lookup.DataSource != null)
            {
                // a lookup row: a list of the lookup's rows showing DisplayMember, its value the ValueMember
                var list = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, BindingContext = new BindingContext(), DisplayMember = lookup.DisplayMember, ValueMember = lookup.ValueMember };
                list.DataSource = lookup.DataSource is BindingSource bs ? bs.List : lookup.DataSource;
                list.SelectionChangeCommitted += (s, e) => { Post(row, list); lookup.RaiseEditValueChanged(list); };
                EventHandler show = (s, e) => LoadValue(row); // the value again once the list has its rows
                list.HandleCreated += show;
                if (list.DataSource is IBindingList rows) { ListChangedEventHandler changed = (s, e) => { if (list.IsHandleCreated) LoadValue(row); }; rows.ListChanged += changed; list.Disposed += (s, e) => rows.ListChanged -= changed; }
                ed = list;
            }
            bool readOnly = row.Properties.ReadOnly || (Property(row)?.IsReadOnly ?? false);
            if (ed is TextEdit tx) tx.ReadOnly = readOnly; else ed.Enabled = !readOnly;
            ed.Enter += (s, e) =>
            {
                SetFocusedRow(row);
                if (!Appearance.FocusedRecord.BackColor.IsEmpty) ed.BackColor = Appearance.FocusedRecord.BackColor;
                ActiveEditor = ed as TextEdit;
                if (ActiveEditor != null) { ActiveEditor.IsModified = false; ShownEditor?.Invoke(this, EventArgs.Empty); }
            };
            ed.Leave += (s, e) =>
            {
                ed.BackColor = ed is TextEdit ? SystemColors.Window : BackColor;
                if (ActiveEditor != null) { ActiveEditor = null; HiddenEditor?.Invoke(this, EventArgs.Empty); }
            };
            EventHandler changing = (s, e) =>
            {
                if (!loading) CellValueChanging?.Invoke(this, new CellValueChangedEventArgs(FocusedRecord));
                if (!loading && ed is CheckEdit) Post(row, ed);
            };
            if (ed is TextEdit t2) t2.EditValueChanged += changing;
            else if (ed is CheckEdit c2) c2.EditValueChanged += changing;
            ed.Validating += (s, e) =>
            {
                if (loading || !IsChanged(row, ed)) return;
                var args = new BaseContainerValidateEditorEventArgs(EditorValue(ed));
                var focused = focusedRow;
                focusedRow = row; // the row being validated, even when the next editor has the focus already
                try { ValidatingEditor?.Invoke(this, args); } finally { focusedRow = focused; }
                object converted = null;
                if (args.Valid && !TryConvert(row, args.Value, out converted)) { args.Valid = false; args.ErrorText = "Invalid value"; }
                errors.SetError(ed, args.Valid ? "" : (args.ErrorText ?? "Invalid value"));
                if (!args.Valid) e.Cancel = true;
            };
            ed.Validated += (s, e) => Post(row, ed);
            return ed;
        }

        static object EditorValue(Control ed)
        {
            if (ed is CheckEdit c) return c.Checked;
            if (ed is ComboBox list) return list.SelectedIndex < 0 ? null : list.SelectedValue;
            return ((TextEdit)ed).EditValue;
        }

        bool IsChanged(BaseRow row, Control ed)
        {
            if (ed is TextEdit t && t.IsModified && ActiveEditor == t) return true;
            return !Equals(Display(GetCellValue(row, FocusedRecord)), Display(EditorValue(ed)));
        }
        static string Display(object v) { return v == null || v == DBNull.Value ? "" : Convert.ToString(v); }

        bool TryConvert(BaseRow row, object value, out object converted)
        {
            converted = value;
            var type = ValueType(row);
            if (value == null || (value is string s && s.Length == 0 && type != typeof(string))) { converted = null; return true; }
            if (type == typeof(object) || type.IsInstanceOfType(value)) return true;
            try { converted = TypeDescriptor.GetConverter(type).ConvertFrom(null, System.Globalization.CultureInfo.CurrentCulture, Convert.ToString(value)); return true; }
            catch (Exception) { return false; }
        }

        void Post(BaseRow row, Control ed)
        {
            if (loading || GetRecordObject(FocusedRecord) == null && manager != null) return;
            if (!IsChanged(row, ed) || !TryConvert(row, EditorValue(ed), out var v)) return;
            SetCellValue(row, FocusedRecord, v);
        }

        void LoadValues() { foreach (var row in editors.Keys) LoadValue(row); }
        void LoadValue(BaseRow row)
        {
            if (!editors.TryGetValue(row, out var ed)) return;
            loading = true;
            try
            {
                var v = GetCellValue(row, FocusedRecord);
                if (ed is CheckEdit c) c.Checked = v is bool b && b;
                else if (ed is ComboBox list) { if (v == null || v == DBNull.Value) list.SelectedIndex = -1; else list.SelectedValue = v; }
                else ((TextEdit)ed).Text = Display(v);
                if (ed is TextEdit t) t.IsModified = false;
            }
            finally { loading = false; }
        }
        #endregion
    }
}

namespace DevExpress.XtraVerticalGrid.Rows
{
    public class RowProperties
    {
        internal readonly Dictionary<int, object> values = new Dictionary<int, object>();
        internal string error;
        public string Caption { get; set; }
        public string FieldName { get; set; }
        public bool ReadOnly { get; set; }
        public DevExpress.XtraEditors.Repository.RepositoryItem RowEdit { get; set; }
        public UnboundColumnType UnboundType { get; set; }
        public FormatInfo Format { get; } = new FormatInfo();
    }

    public class BaseRow
    {
        public string Name { get; set; }
        public int Height { get; set; }
        public VGridRows ChildRows { get; } = new VGridRows(() => { });
        public RowProperties Properties { get; } = new RowProperties();
    }

    /// <summary>A caption over its child rows.</summary>
    public class CategoryRow : BaseRow { }

    public class EditorRow : BaseRow
    {
        public EditorRow() { }
        public EditorRow(string fieldName) { Properties.FieldName = fieldName; }
    }

    public class VGridRows : IEnumerable<BaseRow>
    {
        readonly List<BaseRow> list = new List<BaseRow>();
        readonly Action changed;
        internal VGridRows(Action changed) { this.changed = changed; }
        public void Add(BaseRow row) { list.Add(row); changed(); }
        public void AddRange(BaseRow[] rows) { list.AddRange(rows); changed(); }
        public BaseRow GetRowByFieldName(string fieldName, bool recursive) { foreach (var r in recursive ? Flatten() : list) if (r.Properties.FieldName == fieldName) return r; return null; }
        internal IEnumerable<BaseRow> Flatten() { foreach (var r in list) { yield return r; foreach (var c in r.ChildRows.Flatten()) yield return c; } }
        public IEnumerator<BaseRow> GetEnumerator() { return list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
    }
}
