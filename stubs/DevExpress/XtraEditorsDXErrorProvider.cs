// Stand-in for DevExpress (DevExpress.XtraEditors.DXErrorProvider): validation rules checked by a provider
// that marks invalid controls with a WinForms ErrorProvider.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.DXErrorProvider
{
    public enum ValidationMode { Default, Auto, Manual }
    public enum ConditionOperator { None, Equals, NotEquals, Between, NotBetween, Less, Greater, GreaterOrEqual, LessOrEqual, BeginsWith, EndsWith, Contains, NotContains, Like, NotLike, IsBlank, IsNotBlank, AnyOf, NotAnyOf }
    public enum CompareControlOperator { None, Equals, NotEquals, Less, Greater, GreaterOrEqual, LessOrEqual }

    public abstract class ValidationRule
    {
        public string ErrorText { get; set; }
        public abstract bool Validate(Control control, object value);
    }

    public class ConditionValidationRule : ValidationRule
    {
        public ConditionOperator ConditionOperator { get; set; }
        public override bool Validate(Control control, object value)
        {
            string s = value == null || value == DBNull.Value ? "" : value.ToString();
            // Only IsBlank and IsNotBlank are checked in this stub, and every other operator
            // passes any value, with no operands to set. DevExpress evaluates each operator
            // against the rule's Value1 and Value2.
            switch (ConditionOperator)
            {
                case ConditionOperator.IsNotBlank: return s.Trim().Length > 0;
                case ConditionOperator.IsBlank: return s.Trim().Length == 0;
                default: return true;
            }
        }
    }

    public class CompareAgainstControlValidationRule : ValidationRule
    {
        public Control Control { get; set; }
        public CompareControlOperator CompareControlOperator { get; set; }
        public bool CaseSensitive { get; set; }
        public override bool Validate(Control control, object value)
        {
            // Both sides are compared as text here, so Less with "9" against "10" fails because
            // '9' sorts after '1'. DevExpress compares the values themselves.
            int c = string.Compare(Convert.ToString(value), DXValidationProvider.ValueOf(Control), !CaseSensitive);
            switch (CompareControlOperator)
            {
                case CompareControlOperator.Equals: return c == 0;
                case CompareControlOperator.NotEquals: return c != 0;
                case CompareControlOperator.Less: return c < 0;
                case CompareControlOperator.Greater: return c > 0;
                case CompareControlOperator.LessOrEqual: return c <= 0;
                case CompareControlOperator.GreaterOrEqual: return c >= 0;
                default: return true;
            }
        }
    }

    /// <summary>Shows the errors of a form's bound data (the rows' column errors) next to its editors.</summary>
    public class DXErrorProvider : Component, ISupportInitialize
    {
        readonly ErrorProvider errors = new ErrorProvider();
        public DXErrorProvider() { }
        public DXErrorProvider(IContainer container) { container?.Add(this); }
        public ContainerControl ContainerControl { get { return errors.ContainerControl; } set { errors.ContainerControl = value; } }
        public object DataSource { get { return errors.DataSource; } set { errors.DataSource = value; } }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class DXValidationProvider : Component, ISupportInitialize
    {
        readonly Dictionary<Control, ValidationRule> rules = new Dictionary<Control, ValidationRule>();
        readonly ErrorProvider errors = new ErrorProvider();
        public DXValidationProvider() { }
        public DXValidationProvider(IContainer container) { container?.Add(this); }
        public ValidationMode ValidationMode { get; set; }

        internal static string ValueOf(Control c)
        {
            if (c == null) return null;
            var p = c.GetType().GetProperty("EditValue");
            return Convert.ToString(p != null ? p.GetValue(c, null) : c.Text);
        }

        public void SetValidationRule(Control control, ValidationRule rule)
        {
            if (rule == null) { rules.Remove(control); return; }
            if (!rules.ContainsKey(control)) control.Validated += (s, e) => { if (ValidationMode == ValidationMode.Auto) Validate(control); };
            rules[control] = rule;
        }

        public bool Validate()
        {
            bool ok = true;
            foreach (var c in rules.Keys) ok &= Validate(c);
            return ok;
        }
        public bool Validate(Control control)
        {
            if (!rules.TryGetValue(control, out var rule)) return true;
            bool ok = rule.Validate(control, ValueOf(control));
            errors.SetError(control, ok ? "" : rule.ErrorText);
            return ok;
        }
        public void BeginInit() { }
        public void EndInit() { }
    }
}
